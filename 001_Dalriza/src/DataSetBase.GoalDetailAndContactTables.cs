public abstract partial class DataSetBase : BaseDataStore {

	/// <summary>
	/// Builds the CreateGuidingPrinciplesTable schema as a new DataTable with seven typed columns
	/// plus a trailing "mode" column. It keys the table on its first Guid column and attaches it to
	/// this.DataSet. It adds no rows, so callers fill the table afterwards.
	/// </summary>
	protected void CreateGuidingPrinciplesTable() {
		// The table name comes from StringDecoder.DecodeString at run time. DataSet.Tables.Add at
		// the end throws a DuplicateNameException if a table of that name is already present, so
		// this method can succeed only once per DataSet.
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001D/3>34=\n(3493*6?)"));
		// Every create method in this class stores an int under this same ExtendedProperties key
		// literal. The value is 0 here, while other tables use 1, 3 or 4. PropertyCollection.Add
		// throws on an existing key, which cannot happen on a table built a line earlier.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

		// This Guid column has no default value and becomes the primary key below, so each row
		// must be given its own Guid before it is added to the table.
		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(3493*6?\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
		dsConfigType.Columns.Add(column);

		// The same Int32 literal with a default of 100000 appears in the empowering belief,
		// reward, benefit and contact discussion tables. A row made by NewRow holds 100000 here
		// until it is set. Here it is the fifth column (ordinal 4).
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(System.Int32));
		column.DefaultValue = 100000;
		dsConfigType.Columns.Add(column);

		// This Boolean literal defaults to false only in this table. The six other tables that
		// carry the same column default it to true, so new rows here start in the opposite state.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		// This Guid has no default, so new rows hold DBNull here unless a caller sets it. No
		// DataRelation or constraint in this method ties its value to the key column.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		// Each of the fourteen tables built in this class ends with an Int32 column named by the
		// plain literal "mode" that defaults to 0. It is the only column name not passed through
		// StringDecoder.DecodeString.
		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// The key column is looked up by name, so this literal must stay identical to the one
		// given to the first column, and DataColumnCollection returns null for an unknown name.
		// Setting PrimaryKey also makes the column unique and non-nullable, so duplicate or
		// missing Guids are rejected when rows are added.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\n(3493*6?\u0013>")] };

		// The table is attached only after its columns and key are complete, so it enters the
		// DataSet with its full schema already in place.
		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds the CreateGoalEmpoweringBeliefsTable schema: three Guids, the shared Int32 column,
	/// three strings, a Boolean and "mode", keyed on the first Guid. Its column order differs from
	/// CreateGuidingPrinciplesTable, so code that reads columns by ordinal cannot reuse one table's
	/// positions for the other.
	/// </summary>
	protected void CreateGoalEmpoweringBeliefsTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001D5;6\u001F7*5-?(34=\u0018?63?<)"));
		// The ExtendedProperties value is 0, as in CreateGuidingPrinciplesTable and
		// CreateGoalLimitingBeliefsTable.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0018?63?<\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		// This Guid literal recurs as the second column of the limiting belief, reward and benefit
		// tables and as the third column of the progress entry table. It has no default, so new
		// rows hold DBNull here until it is set.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001D5;6\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		// This column uses the same Int32 literal and 100000 default as
		// CreateGuidingPrinciplesTable, but it sits at ordinal 3 instead of 4.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(System.Int32));
		column.DefaultValue = 100000;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
		dsConfigType.Columns.Add(column);

		// A third string column that CreateGuidingPrinciplesTable does not have. Like every string
		// column here it has no default.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F,3>?49?"), typeof(string));
		dsConfigType.Columns.Add(column);

		// The default is true here, unlike the same column in CreateGuidingPrinciplesTable.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(System.Boolean));
		column.DefaultValue = true;
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// CreateGoalLimitingBeliefsTable keys on the same literal. That is allowed because a
		// primary key is scoped to its own table.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u0018?63?<\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateGoalLimitingBeliefsTable: a Guid key, a second Guid, five string columns, two
	/// Boolean columns defaulting to false and "mode". Unlike the two goal tables before it, it has
	/// no Int32 column defaulting to 100000 and none of the Boolean column that defaults to true
	/// elsewhere.
	/// </summary>
	protected void CreateGoalLimitingBeliefsTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001D5;6\u0016373.34=\u0018?63?<)"));
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0018?63?<\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001D5;6\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
		dsConfigType.Columns.Add(column);

		// String columns carry no default and keep MaxLength unset, so any length is accepted and
		// values left unset read as DBNull rather than as empty strings.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n5)3.3,?\u00195/4.?(*;(."), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00195)."), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E5/8.\t.;.?7?4.)"), typeof(string));
		dsConfigType.Columns.Add(column);

		// This and the next Boolean column both start as false in a row made by NewRow. Neither
		// literal appears in any other table of this class.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(59?))?>"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001957*6?.?>"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// The key lookup must match the first column's literal, the same one
		// CreateGoalEmpoweringBeliefsTable keys on.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u0018?63?<\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateGoalRewardsTable in this column order: a Guid key, a second Guid, three
	/// strings, a Boolean defaulting to false, the shared Int32 defaulting to 100000, another Guid,
	/// the shared Boolean defaulting to true, a DateTime and "mode".
	/// </summary>
	protected void CreateGoalRewardsTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001D5;6\u0008?-;(>)"));
		// The value 1 here differs from the three goal tables above, which use 0.
		// CreateGoalBenefitsTable and CreateGoalProgressEntriesTable also use 1.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?-;(>\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001D5;6\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954>3.354"), typeof(string));
		dsConfigType.Columns.Add(column);

		// A new row holds false here and DBNull in the DateTime column added below, because that
		// column has no default.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B-;(>?>"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		// The shared 100000 Int32 sits at ordinal 6 in this table, after the three strings and the
		// first Boolean.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(System.Int32));
		column.DefaultValue = 100000;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u0008?-;(>\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(System.Boolean));
		column.DefaultValue = true;
		dsConfigType.Columns.Add(column);

		// This DateTime column has no default, so a row can exist with no value in it.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E;.?\u001B-;(>?>"), typeof(System.DateTime));
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// The key name must match the first column's literal. Duplicate Guids raise a
		// ConstraintException when rows are added.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u0008?-;(>\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateGoalBenefitsTable with the same column types as CreateGoalRewardsTable, minus
	/// one string, but in another order. Here the Int32 column defaulting to 100000 comes third,
	/// right after the two Guids, so each table's ordinals must be read from its own method.
	/// </summary>
	protected void CreateGoalBenefitsTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001D5;6\u0018?4?<3.)"));
		// The ExtendedProperties value is 1, matching CreateGoalRewardsTable.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0018?4?<3.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001D5;6\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		// The shared Int32 sits at ordinal 2 here, compared with 6 in CreateGoalRewardsTable.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(System.Int32));
		column.DefaultValue = 100000;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(System.Boolean));
		column.DefaultValue = true;
		dsConfigType.Columns.Add(column);

		// This Boolean starts as false. The DateTime column added next has no default and stays
		// DBNull until set.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?9?3,?>"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E;.?\u0008?9?3,?>"), typeof(System.DateTime));
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// The key lookup uses the first column's literal. Rows missing that Guid are rejected
		// because key columns cannot be null.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u0018?4?<3.\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateGoalProgressEntriesTable, the smallest goal table: a Guid key, a DateTime, a
	/// Guid, a string, a Byte defaulting to 0 and "mode". It uses the same Guid literal as the
	/// other goal tables' second column but places it third.
	/// </summary>
	protected void CreateGoalProgressEntriesTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001D5;6\n(5=(?))\u001F4.(3?)"));
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F4.(#\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		// This DateTime has no default, so an entry created by NewRow holds DBNull here until a
		// date is assigned.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E;.?"), typeof(System.DateTime));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001D5;6\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E?\"."), typeof(string));
		dsConfigType.Columns.Add(column);

		// As a Byte column it stores only 0 through 255. Assigning a value outside that range to a
		// row is rejected when it cannot be converted to Byte.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\t95(?"), typeof(System.Byte));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// Keyed on the first Guid column. The DateTime column adds no uniqueness of its own, so
		// several entries can share a date.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u001F4.(#\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateContactsTable, the widest table here with 30 columns. In order it holds a Guid
	/// key, an Int32 defaulting to 0, sixteen strings, a Boolean defaulting to false, five more
	/// strings, a Guid, the shared Boolean defaulting to true, a string, a DateTime, another string
	/// and "mode".
	/// </summary>
	protected void CreateContactsTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001954.;9.)"));
		// The ExtendedProperties value is 3, which no other table in this class uses.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 3);

		// This key literal reappears as the second column of all seven other contact tables built
		// below. No DataRelation is created, so matching their rows to a contact is left to the
		// code that reads them.
		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		// This Int32 literal, defaulting to 0, also appears in the address, email, phone,
		// discussion and history tables.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		// This is the first of sixteen consecutive string columns. None has a default or a length
		// limit, and their order fixes ordinals 2 through 17.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001C3().\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00173>>6?\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0016;).\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\t/<<3\""), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001343.3;6)"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00143914;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001058\u000E3.6?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001957*;4#"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0019236>(?4"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0019/).57?(\u0013>"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?*;(.7?4."), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00125883?)"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0016;4=/;=?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0017;4;=?(\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B))3).;4.\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		// A Boolean defaulting to false that separates the two runs of string columns.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(3,;.?"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(5<?))354"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?<?((?>\u0018#"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\t*5/)?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\t/80?9."), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
		dsConfigType.Columns.Add(column);

		// This Guid has no default, so new contact rows hold DBNull here unless it is set.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		// The shared Boolean defaults to true here, as in every table that carries it except
		// CreateGuidingPrinciplesTable.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(System.Boolean));
		column.DefaultValue = true;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0011?#-5(>)"), typeof(string));
		dsConfigType.Columns.Add(column);

		// This DateTime has no default and reads as DBNull on a fresh row.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E;.?\u00175>3<3?>"), typeof(System.DateTime));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001D(5/*"), typeof(string));
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// The primary key lookup uses the same literal as the first column. Every contact row
		// therefore needs a distinct, non-null Guid.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u001954.;9.\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateContactAddressTable: a Guid key, a second Guid with the same literal as the
	/// contact table's key, an Int32 defaulting to 0, seven string columns and "mode".
	/// </summary>
	protected void CreateContactAddressTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001954.;9.\u001B>>(?))"));
		// The ExtendedProperties value is 0, the same as the phone, web and important-date tables.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B>>(?))\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		// The shared Int32 literal defaults to 0, so an address row made by NewRow starts with 0
		// here.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		// Seven string columns follow, none with a default, so unset parts of an address read as
		// DBNull.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00193.#"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\t.;.?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00195/4.(#"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n5).;6\u00195>?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\t.(??."), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// Keyed on the address's own Guid rather than the contact Guid, so one contact Guid can
		// appear on many address rows.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u001B>>(?))\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateContactEmailTable: a Guid key, the contact Guid, an Int32 defaulting to 0, four
	/// strings, a Boolean defaulting to false and "mode".
	/// </summary>
	protected void CreateContactEmailTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001954.;9.\u001F7;36"));
		// The value 1 here differs from the address, phone and web tables, which use 0.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001F7;36\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E?\"."), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E3)*6;#\u001B)"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
		dsConfigType.Columns.Add(column);

		// This Boolean starts as false on each new row. Nothing in this method limits how many
		// rows sharing one contact Guid may hold true here.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\n(37;(#"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// The key is the email row's own Guid, so several rows may share the contact Guid in the
		// second column.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u001F7;36\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateContactPhonesTable, which lays out like CreateContactEmailTable but with its
	/// own key literal and without that table's third string column and Boolean column. Its
	/// ExtendedProperties value is 0, where the email table uses 1.
	/// </summary>
	protected void CreateContactPhonesTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001954.;9.\n254?)"));
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\n254?\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E?\"."), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// The key is the phone row's own Guid, so duplicate contact Guids in the second column are
		// allowed.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\n254?\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateContactWebTable: a Guid key, the contact Guid, three strings and "mode". Unlike
	/// the address, email and phone tables, it has no Int32 column defaulting to 0.
	/// </summary>
	protected void CreateContactWebTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001954.;9.\r?8"));
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\r?8\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001B>>(?))"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// Keyed on the first Guid column. Without the Int32 column, the string columns here start
		// at ordinal 2.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\r?8\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateContactImportantDatesTable: a Guid key, the contact Guid, a string and a
	/// DateTime, followed by a Boolean, an Int32, a Boolean, an Int32 and a Boolean, then a string
	/// and "mode". A fresh row therefore has all three Booleans false, both Int32 values 0 and the
	/// DateTime DBNull.
	/// </summary>
	protected void CreateContactImportantDatesTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001954.;9.\u00137*5(.;4.\u001E;.?)"));
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E;.?\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
		dsConfigType.Columns.Add(column);

		// This DateTime has no default, so a row can be added before its date is known.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E;.?"), typeof(System.DateTime));
		dsConfigType.Columns.Add(column);

		// This Boolean defaults to false, and the Int32 column after it defaults to 0. The pattern
		// repeats once more before the third Boolean.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?734>"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?734>\u000C;6/?"), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?734>?>"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0014?\".\u0008?734>"), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u0008?9/((34="), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// Keyed on the date row's own Guid. Several rows for one contact may share the same
		// DateTime value.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u001E;.?\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateContactDiscussionsTable with 13 columns: two Guids, the Int32 defaulting to
	/// 100000, a string, two Int32 columns defaulting to 0, a string, a Boolean defaulting to
	/// false, a DateTime, a string, a Guid, the shared Boolean defaulting to true and "mode". It is
	/// the only contact table carrying the 100000 column.
	/// </summary>
	protected void CreateContactDiscussionsTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001954.;9.\u001E3)9/))354)"));
		// The ExtendedProperties value is 1, matching CreateContactEmailTable.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E3)9/))354\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(System.Int32));
		column.DefaultValue = 100000;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
		dsConfigType.Columns.Add(column);

		// This and the next Int32 column use the same literals and 0 defaults as the last two
		// Int32 columns of CreateContactHistoryTable.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.?\"."), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?)56,?>"), typeof(System.Boolean));
		column.DefaultValue = false;
		dsConfigType.Columns.Add(column);

		// This DateTime has no default, so a discussion row made by NewRow holds DBNull here.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E?;>634?"), typeof(System.DateTime));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0008?)56/.354"), typeof(string));
		dsConfigType.Columns.Add(column);

		// This Guid has no default, so it reads as DBNull on a fresh row until assigned.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(System.Boolean));
		column.DefaultValue = true;
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// The key is the discussion's own Guid rather than the contact Guid in the second column.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u001E3)9/))354\u0013>")] };

		this.DataSet.Tables.Add(dsConfigType);
	}

	/// <summary>
	/// Builds CreateContactHistoryTable with 11 columns: a Guid key, the contact Guid, a DateTime,
	/// a TimeSpan, two strings, another Guid, the shared Boolean defaulting to true, two Int32
	/// columns defaulting to 0 and "mode".
	/// </summary>
	protected void CreateContactHistoryTable()
	{
		System.Data.DataTable dsConfigType = new System.Data.DataTable(StringDecoder.DecodeString("\u001954.;9.\u00123).5(#"));
		// The ExtendedProperties value is 4, which no other table in this class uses.
		dsConfigType.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 4);

		System.Data.DataColumn column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00123).5(#\u001F4.(#\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\t.;(.\u001E;.?\u000E37?"), typeof(System.DateTime));
		dsConfigType.Columns.Add(column);

		// The only TimeSpan column in this class. It has no default, so a history row holds DBNull
		// here until a duration is assigned.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001E/(;.354"), typeof(System.TimeSpan));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\t/80?9."), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u00145.?)"), typeof(string));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\n;(?4.\u00123).5(#\u001F4.(#\u0013>"), typeof(System.Guid));
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(System.Boolean));
		column.DefaultValue = true;
		dsConfigType.Columns.Add(column);

		// These two Int32 columns repeat the literals and 0 defaults used in
		// CreateContactDiscussionsTable.
		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		column = new System.Data.DataColumn(StringDecoder.DecodeString("\u001954.?\"."), typeof(System.Int32));
		column.DefaultValue = 0;
		dsConfigType.Columns.Add(column);

		System.Data.DataColumn mode = new System.Data.DataColumn("mode", typeof(System.Int32));
		mode.DefaultValue = 0;
		dsConfigType.Columns.Add(mode);

		// Keyed on the first Guid column. The contact Guid stays non-unique, so one contact can
		// have many history rows.
		dsConfigType.PrimaryKey = new System.Data.DataColumn[] { dsConfigType.Columns[StringDecoder.DecodeString("\u00123).5(#\u001F4.(#\u0013>")] };

		// Attaching throws if this.DataSet already holds a table with the same name, so this
		// method also runs only once per DataSet.
		this.DataSet.Tables.Add(dsConfigType);
	}
}
