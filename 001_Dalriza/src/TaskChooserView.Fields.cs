using System;
using System.Drawing;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Achieve;
using Dalriza.Achieve.PTA;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Dalriza.Common;

// The designer fields of TaskChooserView that its code sets up and uses.
public partial class TaskChooserView
{
	private ScheduleModel mDateFilter;
	private Panel mCueHolderPanel;
	private ChartSelectorCombo mDateFilterCombo;
	private Label mDateFilterLabel;
	private ChartSelectorCombo mDateViewCombo;
	private Label mFilterStatusLabel;
	private ChartSelectorCombo mModeCombo;
	private Label mProjectLabel;
	private UltraLabel mProjectNameLabel;
	private UltraButton mSettingsButton;
	private UltraButton mShowFewerButton;
	private UltraButton mShowMoreButton;
	private NoteItemView mTaskGrid;
	private TextBox mTextViewBtn;
	private ChartSelectorCombo mViewCombo;
	private Label mViewLabel;
	private UltraCheckEditor mViewOutline;
	private Panel mViewPanel;
	private UltraButton toolTextBox;
	private UltraButton uccTaskStyleCombo;
	private Label uelFilter;
	private Size mExpandedCueHolderSize;
	private int mCueControlTop;
	private EventHandler mActiveEntryChanged;
	private bool mSuspendEvents;
	private static AttributeCommandHandler commandHandlers;

	public TaskChooserView(ViewContext context) : base(context)
	{
		InitializeComponent();
		mExpandedCueHolderSize = mCueHolderPanel.Size;
		mCueControlTop = uccTaskStyleCombo.Top;
		mDateFilter = new ScheduleModel(context, new FilterSettings());
		mTaskGrid.SetRecordCollection(mDateFilter.CreateView());
		mDateFilter.SetSaveState(true);
	}

	/// <summary>Another view of the date box chosen: the chooser's settings are to be saved anew.</summary>
	private void OnDateViewSelectionChanged(object sender, EventArgs e)
	{
		if (mSuspendEvents || mDateFilter == null)
			return;
		mDateFilter.SetSaveState(false);
		UpdateHeaderText();
	}

	/// <summary>The id the chooser's settings are stored under.</summary>
	private long GetIdentifier()
	{
		return GetCommandContextId();
	}

	/// <summary>Shows the grouping of the settings in the mode box, without taking it as an edit.</summary>
	private void UpdateModeCombobox(FilterSettings setting)
	{
		mSuspendEvents = true;
		try
		{
			mModeCombo.Text = setting.GetCategoryToGroupBy();
		}
		finally
		{
			mSuspendEvents = false;
		}
	}
}
