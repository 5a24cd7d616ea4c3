/*
 * Shows the contacts of the planner database in a grid under a captioned header strip, and opens a
 * ContactForm for a row the user opens. Commands go through a static AttributeCommandHandler,
 * built once for the type on top of ChildView's base registration. When the container reports its
 * data as loaded, the list gets a new ContactCollection, but only if the view has a context.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Dalriza.Record;
using Dalriza.Command;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

public class ContactInformationView : ChildView
{
	#region -- InformationForm View Controller --

	public override bool RouteCommand
	(
		CommandArgs viewHost,
		Dalriza.Command.CommandHandleCode code,
		object parameter
	)
	{
		return viewCommandController.Handle
		( 
			this,
			viewHost,
			code, 
			parameter
		);
	}
	
	public override long GetCommandContextId()
	{
		return 11;
	}

	/// <summary>
	/// Static, so every ContactInformationView shares one handler instance; RouteCommand passes the
	/// view itself as the target on each call.
	/// </summary>
	public static AttributeCommandHandler viewCommandController = new AttributeCommandHandler( typeof( ContactInformationView ), null, ChildView.BaseRegistration );

	protected override void RefreshFilters()
	{
		base.RefreshFilters();
	}
	
	protected override int InformationFormId
	{
		get
		{
			return 130; 
		}
	}
	
	public ContactInformationView( ViewContext context ) : base( context )
	{
		InitializeComponent();
	}

	/// <summary>Shows the contacts of the data file in the list.</summary>
	public override void OnViewContainerDataLoaded( bool afterFirstShow )
	{
		base.OnViewContainerDataLoaded( afterFirstShow );
		// Without a context there is no database to read, so the list's data source is left
		// unchanged.
		if ( GetViewContext() != null )
			ea__eventList.SetDataSelect( new ContactCollection( GetViewContext().GetDatabase(), null ) );
	}

	protected override RecordInformationForm CreateInformationForm( object recordId, RecordBase record, bool newMode )
	{
		return new ContactForm( GetViewContext(), recordId, newMode );
	}

	/// <summary>An opened row opens the contact form (130) of its contact.</summary>
	protected override void OpenRecordRow( UltraGridRow row, NoteItemView.GridClickEventArgs.RowOpenAction rowOpenAction )
	{
		// A null row, or a row whose list object is not a RecordBase, opens nothing.
		RecordBase record = row != null ? row.ListObject as RecordBase : null;
		if ( record != null )
			OpenRecordForm( record, false );
	}

	#endregion -- InformationForm View Controller --
	#region -- initialization and layout --
	#region -- layout --
	private void InitializeComponent()
	{
		this.panel1 = new System.Windows.Forms.Panel();
		this.combo = new ChartSelectorCombo();
		this.cbTitle = new System.Windows.Forms.Label();
		this.ea__eventList = new NoteItemView();
		this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.combo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ea__eventList)).BeginInit();
        SuspendLayout();
		// 
		// panel1
		// 
		this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
		this.panel1.Controls.Add(this.combo);
		this.panel1.Controls.Add(this.cbTitle);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = StringDecoder.DecodeString( "7\u001C36.?(\n;4?6" );
		this.panel1.Size = new System.Drawing.Size(560, 24);
		this.panel1.TabIndex = 0;
		// 
		// combo
		// 
        this.combo.SetSelectorMode(true);
        combo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.combo.Location = new System.Drawing.Point(56, 0);
		this.combo.Name = StringDecoder.DecodeString( "7\u000C3?-\u001F>3.5(" );
		this.combo.TabIndex = 3;
		// 
		// cbTitle
		// 
		this.cbTitle.Font = new System.Drawing.Font(StringDecoder.DecodeString( "\u000E;257;" ), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.cbTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
		this.cbTitle.Location = new System.Drawing.Point(8, 0);
		this.cbTitle.Name = StringDecoder.DecodeString( "7\u000C3?-\u0016;8?6" );
		this.cbTitle.Size = new System.Drawing.Size(40, 23);
		this.cbTitle.TabIndex = 2;
		this.cbTitle.Text = StringDecoder.DecodeString( "|\u000C3?-`" );
		this.cbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ea__eventList
		// 
		this.ea__eventList.SetConfiguration( null );
		this.ea__eventList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ea__eventList.Location = new System.Drawing.Point(232, 56);
		this.ea__eventList.Name = StringDecoder.DecodeString( "7\u001954.;9.\u001D(3>" );
		this.ea__eventList.SetLayoutName( null );
		this.ea__eventList.SetShowConfigureButton( true );
		this.ea__eventList.ShowRowNumbers = true;
		this.ea__eventList.Size = new System.Drawing.Size(320, 120);
		this.ea__eventList.SupportsPrioritization = false;
		this.ea__eventList.TabIndex = 1;
		// 
		// ContactInformationView
		// 
		this.Controls.Add(this.ea__eventList);
		this.Controls.Add(this.panel1);
		this.Name = StringDecoder.DecodeString( "\u001954.;9.\u000C3?-" );
		this.SetListCaption( StringDecoder.DecodeString( "\u001954.;9.)" ) );
		base.SetItemCaption( StringDecoder.DecodeString( "\u001954.;9." ) );
		this.Size = new System.Drawing.Size(560, 240);
		this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.combo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ea__eventList)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion -- layout --
	#endregion -- initialization and layout --
	#region -- designer defined --
	
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.Label cbTitle;
	private ChartSelectorCombo combo;
	private NoteItemView ea__eventList;
	#endregion -- designer defined --
}
