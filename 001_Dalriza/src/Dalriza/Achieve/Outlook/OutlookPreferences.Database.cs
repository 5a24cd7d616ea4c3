namespace Dalriza.Achieve.Outlook
{
    /// <summary>
    /// The data file that the mail client sync with these preferences works on.
    /// </summary>
    public partial class OutlookPreferences
    {
        public OutlookPreferences()
        {
        }

        public OutlookPreferences(PlannerDatabase database)
        {
            this.Database = database;
        }

        public PlannerDatabase Database { get; set; }

        public string GetOutlookTaskImportProjectName()
        {
            return this.mOutlookTaskImportProjectName;
        }
    }
}
