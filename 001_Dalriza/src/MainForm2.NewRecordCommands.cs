using System.Windows.Forms;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The main window's new-record commands of the projects, tasks, contacts, resources, notes and
/// dreams: each adds the record to the data file and opens its information form (by form id, as
/// the views open theirs); a new file item is made by the file organizer's view.
/// </summary>
public partial class MainForm2
{
	[Execute((long)Commands.FileNewProject)]
	[Execute((long)Commands.FileNewTask)]
	[Execute((long)Commands.FileNewContact)]
	[Execute((long)Commands.FileNewResource)]
	[Execute((long)Commands.FileNewNote)]
	[Execute((long)Commands.FileNewDream)]
	protected void FileNewRecord(CommandArgs args)
	{
		ViewContext context = GetModel();
		RecordBase record = CreateNewRecord((Commands)args.Id, context.GetDatabase());
		RecordInformationForm form = CreateNewRecordForm((Commands)args.Id, context, record.RecordId);
		context.RegisterOpenForm(GetNewRecordFormId((Commands)args.Id), record.RecordId, form);
		Form window = (object)form as Form;
		window.Show();
		window.Activate();
	}

	[Execute((long)Commands.FileNewFileItem)]
	protected void FileNewFileItem(CommandArgs args)
	{
		ToolbarViewBase frm = DisplayViewContainer((int)DocumentViewContainerId.FileOrganizer) as ToolbarViewBase;
		if (frm != null && frm.GetView() != null)
			frm.GetView().NewItem();
	}

	private static RecordBase CreateNewRecord(Commands id, PlannerDatabase database)
	{
		switch (id)
		{
			case Commands.FileNewProject: return new Project3(database);
			case Commands.FileNewTask: return new TaskRecord(database);
			case Commands.FileNewContact: return new Contact(database);
			case Commands.FileNewResource: return new Resource2(database);
			case Commands.FileNewNote: return new NoteItem(database);
			case Commands.FileNewDream: return new GoalDream(database);
		}
		throw new System.ArgumentOutOfRangeException("id");
	}

	private static RecordInformationForm CreateNewRecordForm(Commands id, ViewContext context, object recordId)
	{
		switch (id)
		{
			case Commands.FileNewProject: return new RecordDetailForm4(context, recordId, true);
			case Commands.FileNewTask: return new RecordDetailForm3(context, recordId, true);
			case Commands.FileNewContact: return new ContactForm(context, recordId, true);
			case Commands.FileNewResource: return new ResourceInformationForm(context, recordId, true);
			case Commands.FileNewNote: return new RecordEditorForm(context, recordId, true);
			case Commands.FileNewDream: return new MainForm(context, recordId, true);
		}
		throw new System.ArgumentOutOfRangeException("id");
	}

	/// <summary>The form id the new record's information form is registered under.</summary>
	public static int GetNewRecordFormId(Commands id)
	{
		switch (id)
		{
			case Commands.FileNewProject: return 20;
			case Commands.FileNewTask: return 120;
			case Commands.FileNewContact: return 130;
			case Commands.FileNewResource: return 150;
			case Commands.FileNewNote: return 220;
			case Commands.FileNewDream: return 60;
		}
		throw new System.ArgumentOutOfRangeException("id");
	}
}
