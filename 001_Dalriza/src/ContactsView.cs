using System.Windows.Forms;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The contacts window (8): it hosts the contact list view (ContactInformationView), whose rows
/// open the contact form (130) of their record.
/// </summary>
public class ContactsView : ToolbarViewBase
{
	private ContactInformationView contactView;

	public ContactsView(ViewContext context, bool allowCreate) : base(context, allowCreate)
	{
		Text = contactView.ListCaption;
	}

	protected override ChildView CreateChildView(ViewContext context)
	{
		contactView = new ContactInformationView(context);
		contactView.Parent = this;
		contactView.Dock = DockStyle.Fill;
		return contactView;
	}

	public override object ModelViewContainerId
	{
		get { return (int) DocumentViewContainerId.Contacts; }
	}
}
