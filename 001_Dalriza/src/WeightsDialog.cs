/*
 * Edits a set of weight and threshold settings held in a FilterSettings value. LoadWeights keeps
 * the settings, the target id and the view context. It then copies each setting into its
 * ActionTracking editor and the check box. SaveWeights reads the editors back, clamps each number
 * into a fixed range and assigns the results to newGoalPropGroup, which it takes from
 * m_GoalOptions. LoadWeights must therefore run before SaveWeights, which reads m_GoalOptions and
 * has nothing to start from until then.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

public partial class WeightsDialog : System.Windows.Forms.Form
{
	private Infragistics.Win.Misc.UltraGroupBox grpBehavior;
	private ActionTracking edConditionalIcon;
	private ActionTracking edGrayDate;
	private System.Windows.Forms.Label label1;
	private ActionTracking edOwnedIcon;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label3;
	private ActionTracking edPrettySize;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	private ActionTracking edWayCoolDate;
	private System.Windows.Forms.Label label6;
	private ActionTracking edHeightPunches;
	private System.Windows.Forms.Label label7;
	private ActionTracking edIconPunch;
	private System.Windows.Forms.Label label18;
	private ActionTracking edNowDate;
	private ActionTracking edRecentDate;
	private System.Windows.Forms.Label label8;
	private Infragistics.Win.Misc.UltraButton btnOK;
	private Infragistics.Win.Misc.UltraButton btnCancel;
	private Infragistics.Win.Misc.UltraButton btnDefaults;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.Label label17;
	private UltraCheckEditor chkSlideHub;
	private long m_TargetGoalId;
	private ViewContext m_ViewContext;
	/// <summary>
	/// Holds the settings given to LoadWeights; SaveWeights writes into the value it takes from
	/// here.
	/// </summary>
	private FilterSettings m_GoalOptions;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public WeightsDialog()
	{
		InitializeComponent();
	}

	/// <summary>
	/// goalPropGroup must not be null, since each of its settings is read at once. The editors show
	/// whatever values it holds, with no clamping on the way in.
	/// </summary>
	public void LoadWeights(long lTargetGoalId, ViewContext viewContext, FilterSettings goalPropGroup)
	{
		// Record the target id
		this.m_TargetGoalId = lTargetGoalId;

		// Keep the view context
		this.m_ViewContext = viewContext;

		// Show the settings we were given
		this.m_GoalOptions = goalPropGroup;

		// Each editor gets one setting through the same setter, whatever that setting means, and
		// SaveWeights reads the editors back in the same pairs.
		this.edGrayDate.SetDaysLastRefreshedPercentRelation(	this.m_GoalOptions.GrayDateDaysSinceLastRefreshed);
		this.edNowDate.SetDaysLastRefreshedPercentRelation(		this.m_GoalOptions.NowDateDaysSinceLastRefreshed);
		this.edRecentDate.SetDaysLastRefreshedPercentRelation(	this.m_GoalOptions.RecentDateDaysSinceLastRefreshed);
		this.edWayCoolDate.SetDaysLastRefreshedPercentRelation(	this.m_GoalOptions.WayCoolDateDaysSinceLastRefreshed);
		this.edOwnedIcon.SetDaysLastRefreshedPercentRelation(	this.m_GoalOptions.PctOwnedIcons);
		this.edConditionalIcon.SetDaysLastRefreshedPercentRelation( this.m_GoalOptions.PctConditionalIcons );
		this.edPrettySize.SetDaysLastRefreshedPercentRelation(	this.m_GoalOptions.PrettySize);
		this.edIconPunch.SetDaysLastRefreshedPercentRelation(	this.m_GoalOptions.IconPunchPunchPunch);
		this.edHeightPunches.SetDaysLastRefreshedPercentRelation(this.m_GoalOptions.HeightPunches);
		this.chkSlideHub.Checked = this.m_GoalOptions.SlideItBabyIntoAHubJack;
	}

	/// <summary>
	/// Each number is clamped with Max(0, Min(limit, value)). The limit is 250 for the grey-date
	/// and conditional-icon settings, 10 for owned icons and 1.0 for the rest. For example, 300
	/// becomes 250, -5 becomes 0, and 1.4 for a 1.0-limited setting becomes 1.0.
	/// </summary>
	public void SaveWeights()
	{
		FilterSettings newGoalPropGroup = this.m_GoalOptions;
		
		// Pull the values back in and save 'em off
		newGoalPropGroup.GrayDateDaysSinceLastRefreshed = System.Math.Max(0, System.Math.Min(250, this.edGrayDate.GetDaysLastRefreshedPercentRelation()));
		newGoalPropGroup.NowDateDaysSinceLastRefreshed = System.Math.Max(0, System.Math.Min(1.0, this.edNowDate.GetDaysLastRefreshedPercentRelation()));
		newGoalPropGroup.RecentDateDaysSinceLastRefreshed = System.Math.Max(0, System.Math.Min(1.0, this.edRecentDate.GetDaysLastRefreshedPercentRelation()));
		newGoalPropGroup.WayCoolDateDaysSinceLastRefreshed = System.Math.Max(0, System.Math.Min(1.0, this.edWayCoolDate.GetDaysLastRefreshedPercentRelation()));
		// The owned-icon setting has its own upper limit of 10, unlike the 250 and 1.0 limits
		// around it.
		newGoalPropGroup.PctOwnedIcons = System.Math.Max(0, System.Math.Min(10, this.edOwnedIcon.GetDaysLastRefreshedPercentRelation()));
		// Like the grey-date value, this one is capped at 250 rather than 1.0.
		newGoalPropGroup.PctConditionalIcons = System.Math.Max(0, System.Math.Min(250, this.edConditionalIcon.GetDaysLastRefreshedPercentRelation()));
		newGoalPropGroup.PrettySize = System.Math.Max(0, System.Math.Min(1.0, this.edPrettySize.GetDaysLastRefreshedPercentRelation()));
		newGoalPropGroup.IconPunchPunchPunch = System.Math.Max(0, System.Math.Min(1.0, this.edIconPunch.GetDaysLastRefreshedPercentRelation()));
		newGoalPropGroup.HeightPunches = System.Math.Max(0, System.Math.Min(1.0, this.edHeightPunches.GetDaysLastRefreshedPercentRelation()));
		// The check box state is copied as it is, since a flag has no range to keep.
		newGoalPropGroup.SlideItBabyIntoAHubJack = this.chkSlideHub.Checked;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// components may be null, so it is disposed only when it exists and disposing is true.
		if( disposing && (components != null) )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}
}
