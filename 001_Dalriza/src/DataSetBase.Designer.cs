public abstract partial class DataSetBase : BaseDataStore
{
    protected void BuildTasksTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u000E;)1)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 20);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E;)1\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        column.DefaultValue = 100000;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B9./;6\t.;(.\u001E;.?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E;(=?.\t.;(.\u001E;.?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E;(=?.\u001F4>\u001E;.?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001957*6?.?>\u001E;.?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?;>634?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E/(;.354"), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E/(;.354\u000F43.)"), typeof(byte));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u00165-"), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u00165-\u000F43.)"), typeof(byte));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u00123=2"), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u00123=2\u000F43.)"), typeof(byte));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u0018?)."), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u001F<<5(.\u0018?).\u000F43.)"), typeof(byte));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B9./;6\u001F<<5(."), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B9./;6\u001F<<5(.\u000F43.)"), typeof(byte));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F<<5(.\u0016?<."), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F<<5(.\u0016?<.\u000F43.)"), typeof(byte));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u00195).\u00165-"), typeof(decimal));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*?9.?>\u00195).\u00123=2"), typeof(decimal));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B9./;6\u00195)."), typeof(decimal));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u000E;)1\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F\"*;4>?>"), typeof(bool));
        column.DefaultValue = true;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\t?4)3.3,3.#"), typeof(int));
        column.DefaultValue = 2;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B))3=4?>"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001836634=\u00134<5(7;.354"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001957*;4#"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001736?;=?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\t.;./)"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n?(9?4.\u001957*6?.?>"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E;.?\u0019(?;.?>"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E;.?\u00175>3<3?>"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001736?).54?"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F<<5(.\u001E(3,?4"), typeof(bool));
        column.DefaultValue = true;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954).(;34.\u000E#*?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954).(;34.\u001E;.?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001C5(?3=4"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001957*6?.?>"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0011?#-5(>)"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\r\u0018\t"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n6;9?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u0008?9/((34="), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001834\u0008?9/((?49?\u001E;.;"), typeof(byte[]));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0016?;>\u000E37?"), typeof(int));
        column.DefaultValue = -1;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?9/((?49?\u00134).;49?"), typeof(int));
        column.DefaultValue = -1;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001C59/)"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t?."), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?734>?(\u001E;.?\u000E37?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000F)?(\u0014/7k"), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000F)?(\u0014/7h"), typeof(double));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000F)?(\u0018556k"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t?.\u000F\u0015"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?;>634?\u0016?;>\u000E37?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?;>634?\u0016?;>\u000E37?\t5/(9?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?<?((?>\u001E;.?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?734>?(\t455 ?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E\u0019\n(35(3.#"), typeof(int));
        column.DefaultValue = 100000;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        // The ordinal column RecordTable looks for (a task's place among its siblings in the
        // outline); a new row takes the next number.
        column = new System.Data.DataColumn("GUIDtableORDINAL", typeof(int));
        column.AutoIncrement = true;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u000E;)1\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildTaskDependenciesTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u000E;)1\u001E?*?4>?493?)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?*?4>?49#\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?*?4>?4.\u000E;)1\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(5,3>?(\u000E;)1\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0016;="), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0016;=\u000F43.)"), typeof(byte));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u001E?*?4>?49#\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildTaskWorkResourcesTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u000E;)1\r5(1\u0008?)5/(9?)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B))593;.354\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E;)1\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B))3=47?4."), typeof(int));
        column.DefaultValue = -1;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u001B))593;.354\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildTaskContactsTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u000E;)1\u001954.;9.)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E;)1\u001954.;9.\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E;)1\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u000E;)1\u001954.;9.\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        column.DefaultValue = true;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B))593;.354"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u000E;)1\u001954.;9.\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildTaskAttachmentsTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u000E;)1\u001B..;927?4.)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B..;927?4.\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E;)1\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        column.DefaultValue = 100000;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u001B..;927?4.\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildFormLayoutsTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u001C5(7\u0016;#5/.)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0016;#5/.\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001C5(7\u0013>"), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0016;#5/.\u001E;.;"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u0016;#5/.\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildLabelsTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u0016;8?6)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0016;8?6\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u0016;8?6\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildResultAreaCategoriesTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0019;.?=5(3?)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 2);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?<;/6.\u0008?)5/(9?\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\r5(1\u0008?6;.?>"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildResultAreasTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 6);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000F)?(\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        column.DefaultValue = true;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00137*5(.;49?"), typeof(int));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00137*5(.;49?\u0008?;)54"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00173))354\t.;.?7?4."), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013>?;6\u000C3)354\u0015/.?(\u001F\"*?(3?49?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013>?;6\u000C3)354\u001344?(\u001F\"*?(3?49?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn("LabelDataId", typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\t.(?4=.2)"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\r?;14?))?)"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0015**5(./43.3?)"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E2(?;.)"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0018;)?634?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?<;/6.\u0008?)5/(9?\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        column.DefaultValue = 100000;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00175>3<3?>\u001E;.?"), typeof(System.DateTime));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")]};
        this.DataSet.Tables.Add(table);
    }

    protected void BuildWishesTable()
    {
        System.Data.DataTable table = new System.Data.DataTable(StringDecoder.DecodeString("\r3)2?)"));
        table.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

        System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\r3)2\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000F)?(\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        column.DefaultValue = 100000;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n/(*5)?"), typeof(string));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), typeof(System.Guid));
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        column.DefaultValue = false;
        table.Columns.Add(column);

        column = new System.Data.DataColumn(StringDecoder.DecodeString(""), typeof(int));
        column.DefaultValue = 0;
        table.Columns.Add(column);

        table.PrimaryKey = new System.Data.DataColumn[] {
            table.Columns[StringDecoder.DecodeString("\r3)2\u0013>")]};
        this.DataSet.Tables.Add(table);
    }
}
