using System;
using System.Windows.Forms;

/// <summary>
/// This tab page displays the general settings of a record
/// and its schedule dates.
/// </summary>
public partial class GeneralTab : RecordDetailForm2.DetailFormHost
{
	private System.ComponentModel.IContainer	_ContainerInfo=null;
	private	bool			_ScheduleAsActivity=false;

	public GeneralTab() : base()
	{
		this.InitializeComponent();
	}

	public void ShowItem(RecurrenceRule value)
	{
		if(value==null) 
		{ 
			ximLabel0.Text=TextFormatter.Format(StringDecoder.DecodeString("\u00145\u0008?9/((?49?"),StringDecoder.DecodeString(" of")); 
			return; 
		}

		ximLabel0.Text=value.Label; 
	}

	public new string GetCurrentRecord()
	{
		return cboViewElement.Text;
	}

	private void OnRecordChanged(object sender, RecordChangedArgs e)
	{
		LoadResultAreas();
	}

	private void	_Label7_Click(object sender, EventArgs e)
	{
		ximComboBox1.Text=this.GetDocument().ExpandCategoryText(ximComboBox1.Text);
	}
	
	private void XIDateChanged(object sender, EventArgs e)
	{
		this.UpdateMilestonesVisibility();
	}

	private void XIActiveChanged(object sender, EventArgs e)
	{
		this.UpdateMilestonesVisibility();
	}

	private void chkUseDates_CheckedChanged(object sender, EventArgs e)
	{
		if(!base.IsBindingData)
		{
			if(!chkUseDates.Checked)
			{
				_ScheduleAsActivity=true;
			}
			else
			{
				_ScheduleAsActivity=false;
			}
		}

		bool useDates=chkUseDates.Checked;
		ximDateStart.Enabled=useDates;
		ximDateFinish.Enabled=useDates;
	}
}
