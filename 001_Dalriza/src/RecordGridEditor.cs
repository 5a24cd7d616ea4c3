/*
 * Edits a project's records in a grid. On load it registers the project table, builds a record
 * source filtered to the current project's id and hands it to the grid manager. On save it pushes
 * pending grid edits back through UpdateData.
 */
using Dalriza.Record;
using Dalriza.Achieve.PTA;
using Dalriza.Achieve.PTA.TaskChooser;

public class RecordGridEditor: BaseRecordEditor
{
	public RecordGridEditor(): base()
	{
		m_specialRecord = null;
		this.Init();
	}
	protected override void LoadData(bool on)
	{
		base.LoadData(on);
		InitBase();
		if (on) {
			RegisterRecordTable(((DataSetBase)Master).Database().ProjectTable);
			m_itemsDataSource = new ProjectRecordSource(Master, null);
			m_itemsDataSource.FilterOnProjectId(Project.ProjectId);
			m_gridManager.SetDataSource(m_itemsDataSource);
			
			m_gridManager.Init(NotificationFactory.Calculate(0x1F40L));
		}
	}
	protected override void SaveData()
	{
		base.SaveData();
		((Infragistics.Win.UltraWinGrid.UltraGridBase)m_gridManager).UpdateData();
	}
	protected override bool ValidateData()
	{
		return base.ValidateData();
	}
	protected override void UpdateItemInfo()
	{
		base.UpdateItemInfo();
	}

	protected override void Dispose(bool on)
	{
		// The special record is disposed only on explicit disposal, before the base cleanup.
		if (on) {
			if (m_specialRecord != null) {
				m_specialRecord.Dispose();
			}
		}
		base.Dispose(on);
	}
	
}
