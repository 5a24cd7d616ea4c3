using System;
using System.Data;

/// <summary>
/// The tables CreateTables builds that had no builder: each from the records and collections that read it.
/// </summary>
public abstract partial class DataSetBase
{
    protected void AddUsersTable()
    {
        DataTable table = new DataTable("Users");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u000F)?(\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        table.Columns.Add(new DataColumn("FirstName", typeof(string)));
        table.Columns.Add(new DataColumn("LastName", typeof(string)));
        table.Columns.Add(new DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?"), typeof(string)));
        table.Columns.Add(new DataColumn(StringDecoder.DecodeString("\r5(1\u0008?)5/(9?\u0013>"), typeof(Guid)));
        table.Columns.Add(new DataColumn("PersonalResourceId", typeof(Guid)));
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddLabelDataTable()
    {
        DataTable table = new DataTable(StringDecoder.DecodeString("\u0016;8?6\u001E;.;"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn("LabelDataId", typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn("ColorName", typeof(string));
        table.Columns.Add(column);
        column = new DataColumn("IsHatch", typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn("BackColorName", typeof(string));
        table.Columns.Add(column);
        column = new DataColumn("HatchStyleText", typeof(string));
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddTimeChartsTable()
    {
        DataTable table = new DataTable(StringDecoder.DecodeString("\u000e37?\u00192;(.)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn("TimeChartId", typeof(Guid));
        table.Columns.Add(column);
        // The chart's name and description (RecordBase.Name, TimeChartEntry.Fields.cs), edited on its item page.
        table.Columns.Add(new DataColumn("Name", typeof(string)));
        table.Columns.Add(new DataColumn("Description", typeof(string)));
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddTimeChartAreasTable()
    {
        DataTable table = new DataTable("TimeChartAreas");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn("TimeChartId", typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn("LabelDataId", typeof(Guid));
        table.Columns.Add(column);
        // The area's weekday, text and times (TimeChartArea.Fields.cs, TimeChartArea.Times.cs).
        table.Columns.Add(new DataColumn("Weekday", typeof(int)));
        table.Columns.Add(new DataColumn("Text", typeof(string)));
        table.Columns.Add(new DataColumn("Description", typeof(string)));
        table.Columns.Add(new DataColumn("StartTime", typeof(DateTime)));
        table.Columns.Add(new DataColumn("Duration", typeof(long)));
        column = new DataColumn("WeekOffset", typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddFileItemsTable()
    {
        DataTable table = new DataTable("FileItems");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn("FileItemId", typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001659;.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn("CreationDate", typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn("LastUseDate", typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn("Folder", typeof(string));
        table.Columns.Add(column);
        column = new DataColumn("FolderType", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("ReviewDate", typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0011?#-5(>)"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn("NeedsPurging", typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn("Categories", typeof(string));
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddNoteItemsTable()
    {
        DataTable table = new DataTable("NoteItems");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn("NoteItemId", typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001C6;="), typeof(int));
        table.Columns.Add(column);
        table.Columns.Add(new DataColumn("Subject", typeof(string)));
        table.Columns.Add(new DataColumn("Date", typeof(DateTime)));
        column = new DataColumn("HasDate", typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        table.Columns.Add(new DataColumn("NoteText", typeof(string)));
        table.Columns.Add(new DataColumn("Title", typeof(string)));
        column = new DataColumn("Expanded", typeof(bool));
        column.DefaultValue = true;
        table.Columns.Add(column);
        column = new DataColumn("Priority", typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);
        table.Columns.Add(new DataColumn("Notes", typeof(string)));
        table.Columns.Add(new DataColumn("Keywords", typeof(string)));
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddSyncItemsTable()
    {
        DataTable table = new DataTable("SyncItems");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\t#49\u0013.?7\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn("SyncItemType", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u00134.?(4;6\u0013.?7\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u00134.?(4;6\u0013.?7\u000E;86?\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn("ExternalItemId", typeof(string));
        table.Columns.Add(column);
        column = new DataColumn("ExternalItemLocation", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("SyncDirection", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("LastSyncDate", typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn("ReadyForSyncCleanup", typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn("LastExternalItemModificationDate", typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn("SkipSynchronization", typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddResourceCalendarsTable()
    {
        DataTable table = new DataTable("ResourceCalendars");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn("ResourceCalendarId", typeof(Guid));
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddResourceCalendarsSpecialDatesTable()
    {
        DataTable table = new DataTable("ResourceCalendarsSpecialDates");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn("ResourceCalendarSpecialDateId", typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn("ResourceCalendarId", typeof(Guid));
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddMetricsTable()
    {
        DataTable table = new DataTable(StringDecoder.DecodeString("\u0017?.(39)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u0017?.(39\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000F)?(\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0015-4?(\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn("OwnerType", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?;)54"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0019;.?=5(#"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000B/?).354"), typeof(string));
        table.Columns.Add(column);
        column = new DataColumn("Units", typeof(string));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("HasObjectiveTarget", typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn("ObjectiveTarget", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("ContributionTargetType", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("DefaultContributionTarget", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("DefaultCTMonday", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("DefaultCTTuesday", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("DefaultCTWednesday", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("DefaultCTThursday", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("DefaultCTFriday", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("DefaultCTSaturday", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("DefaultCTSunday", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("AutoCTIncreaseType", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("AutoCTIncreaseAmount", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("AutoCTIncreaseFrom", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("AutoCTIncreaseMax", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("AutoCTIncreaseMin", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("Active", typeof(bool));
        column.DefaultValue = true;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0012;)\u0008?734>?("), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?734>?(\u000E37?"), typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn("LastExpiredReminderDateTime", typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn("HasRecurrence", typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);
        column = new DataColumn("RecurrenceStart", typeof(DateTime));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0008?9/((?49?\n;..?(4"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("RecurrencePeriod", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("RecurrenceData1", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("RecurrenceData2", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("RecurrenceRangeType", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("RecurrenceRangePeriod", typeof(int));
        table.Columns.Add(column);
        column = new DataColumn("RecurrenceRangeEnd", typeof(DateTime));
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddMetricTrackingTable()
    {
        DataTable table = new DataTable("MetricTracking");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u000E(;9134=\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0017?.(39\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(int));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u000C;6/?"), typeof(double));
        table.Columns.Add(column);
        column = new DataColumn("Target", typeof(double));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u001F4.(#\u001E;.?\u000E37?"), typeof(DateTime));
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }

    protected void AddMasterKeywordsTable()
    {
        DataTable table = new DataTable("MasterKeywords");
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        DataColumn column = new DataColumn(StringDecoder.DecodeString("\u0011?#-5(>\u0013>"), typeof(Guid));
        table.Columns.Add(column);
        column = new DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        table.Columns.Add(column);
        table.PrimaryKey = new DataColumn[] { table.Columns[0] };
        this.DataSet.Tables.Add(table);
    }
}
