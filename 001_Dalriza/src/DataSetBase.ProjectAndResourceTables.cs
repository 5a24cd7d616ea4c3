/*
 * Builds the schemas of fifteen in-memory ADO.NET tables on the DataSet that DataSetBase exposes,
 * one protected method per table, and fills none of them with rows. Every method follows the same
 * sequence: it creates a DataTable named by StringDecoder.DecodeString, tags it with an integer
 * extended property, adds typed columns (some with defaults), sets the primary key and adds the
 * table to this.DataSet. The methods share no state except that DataSet and do not call each
 * other, so their relative order does not matter. No DataRelation or foreign-key constraint is
 * created here, so Guid columns that reuse the same encoded name across tables are not checked
 * against each other.
 */
using System;
using System.Data;

public abstract partial class DataSetBase : BaseDataStore
{
    /// <summary>
    /// Adds a table with two Guid columns, two string columns and two int columns, keyed on its
    /// first Guid column; a fresh table is built on every call, so calling this twice on one
    /// DataSet reaches DataTableCollection.Add with a name that is already present if the decoder
    /// returns the same text, and that call throws DuplicateNameException.
    /// </summary>
    protected void CreateProjectPrioritiesTable()
    {
        // Table and column names pass through StringDecoder.DecodeString at run time, so the name
        // each table gets is whatever that call returns; lookups elsewhere must use the same
        // decoded text, because DataTableCollection and DataColumnCollection resolve names by
        // string comparison.
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\n(35(3.3?)"));
        // The extended property is stored in the table's PropertyCollection under the decoded key
        // with an int value; across this file CreateProjectRisksTable and
        // CreateProjectWorkResourcesTable store 1, CreateWorkResourcesTable stores 3 and every
        // other table stores 0. Add would throw on a duplicate key, which cannot happen on this
        // freshly created table.
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        // Guid columns have no DefaultValue, so a row made by NewRow holds DBNull in them until
        // the caller assigns a value.
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\n(35(3.#\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        // DefaultValue only fills the cell when a row is created through NewRow; rows loaded from
        // data keep the loaded value. The same encoded column name with the same 100000 default
        // recurs in the risk, stakeholder, issue, strategy, team-role and attachment tables.
        dataColumn5.DefaultValue = 100000;
        dataTable.Columns.Add(dataColumn5);
        // Every method in this file ends its column list with an int column built from this same
        // literal and defaulted to 0.
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn6.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn6);
        // Setting PrimaryKey makes ADO.NET mark the key column Unique and disallow DBNull. Because
        // the Guid key has no default, a row added without assigning it fails with
        // NoNullAllowedException, and a second row with the same Guid fails with
        // ConstraintException.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\n(35(3.#\u0013>")]
        };
        // The table becomes part of the DataSet only here, after its whole schema is in place;
        // this.DataSet must already be non-null or this line throws NullReferenceException.
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds the widest project table after the team-role table: fourteen columns keyed on the
    /// first Guid column, with a second project-level Guid column and several text, int and bool
    /// columns. It is one of the two tables whose extended property is 1 rather than 0.
    /// </summary>
    protected void CreateProjectRisksTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\u00083)1)"));
        // The value 1 here differs from the 0 stored by most tables in this file; the code does
        // not interpret it, it only records it on the table.
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u00083)1\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u0015-4?()"), typeof(string));
        dataTable.Columns.Add(dataColumn5);
        // Only this int column and the int columns that follow it carry explicit defaults; a
        // NewRow row starts with 0 here.
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\n(58;8363.#"), typeof(int));
        dataColumn6.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn6);
        // This int column has no DefaultValue, so unlike its neighbours it starts as DBNull and
        // stays nullable because it is not part of the key.
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\t?,?(3.#"), typeof(int));
        dataTable.Columns.Add(dataColumn7);
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        dataColumn8.DefaultValue = 100000;
        dataTable.Columns.Add(dataColumn8);
        var dataColumn9 = new DataColumn(StringDecoder.DecodeString("\u001E?.?9.354"), typeof(string));
        dataTable.Columns.Add(dataColumn9);
        var dataColumn10 = new DataColumn(StringDecoder.DecodeString("\n(?,?4.354"), typeof(string));
        dataTable.Columns.Add(dataColumn10);
        var dataColumn11 = new DataColumn(StringDecoder.DecodeString("\u00173.3=;.354"), typeof(string));
        dataTable.Columns.Add(dataColumn11);
        // A second Guid column besides the key; no constraint ties its values to the key column or
        // to any other table, so any Guid, including one with no matching row, is accepted.
        var dataColumn12 = new DataColumn(StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn12);
        // This bool column starts as true for new rows; the same encoded name with the same true
        // default appears in the stakeholder, issue, strategy, team-role and contact tables.
        var dataColumn13 = new DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        dataColumn13.DefaultValue = true;
        dataTable.Columns.Add(dataColumn13);
        var dataColumn14 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn14.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn14);
        // The key lookup uses the same encoded literal as the first column, so it resolves to that
        // column as long as the decoder returns the same text for the same input; if the lookup
        // found nothing, the indexer would return null and assigning the key would fail.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u00083)1\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds a link table carrying two Guid reference columns, an int, two bool flags and two
    /// DateTime columns, keyed on its own first Guid column rather than on the pair of references,
    /// so the same pair may appear in several rows.
    /// </summary>
    protected void CreateProjectWorkResourcesTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\r5(1\u0008?)5/(9?)"));
        // Like the risk table, this one records 1 in its extended property.
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);
        // The first column reuses the encoded name that CreateProjectContactsTable also uses for
        // its key, so the two tables have a key column of the same name and type, each unique only
        // within its own table.
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u001B))593;.354\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        // This Guid column reuses the encoded name used for the key of CreateWorkResourcesTable
        // and for columns in the time-commitment and availability tables; nothing here enforces
        // that its values exist there.
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn3);
        // New rows start with 0 in this int column.
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\u001B))3=47?4."), typeof(int));
        dataColumn4.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn4);
        // New rows start with false in this flag.
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u001954).(;34?>"), typeof(bool));
        dataColumn5.DefaultValue = false;
        dataTable.Columns.Add(dataColumn5);
        // Neither DateTime column has a default, so both are DBNull on new rows; no constraint
        // here keeps one before the other.
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\t.;(.\u001E;.?"), typeof(DateTime));
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\u001F4>\u001E;.?"), typeof(DateTime));
        dataTable.Columns.Add(dataColumn7);
        // A second bool flag that also starts as false.
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString("\u001B/.5\u001D?4?(;.?>"), typeof(bool));
        dataColumn8.DefaultValue = false;
        dataTable.Columns.Add(dataColumn8);
        var dataColumn9 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn9.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn9);
        // Only the first Guid column forms the key, so uniqueness is per row identifier, not per
        // combination of the two reference Guids.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u001B))593;.354\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds a ten-column table keyed on its first Guid column, with a self-named second Guid
    /// column, text fields, a typed int, the shared true-defaulted bool and the shared
    /// 100000-defaulted int.
    /// </summary>
    protected void CreateProjectStakeholdersTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\t.;1?256>?()"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\t.;1?256>?(\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\t.;1?"), typeof(string));
        dataTable.Columns.Add(dataColumn5);
        // This int column starts at 0 here, while the same encoded name in
        // CreateProjectTeamRolesTable defaults to 5, so the two tables give new rows different
        // starting values for columns of the same name.
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(int));
        dataColumn6.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn6);
        // Second Guid column with no uniqueness or null restriction; several rows may carry the
        // same value, and it may be left DBNull.
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn7);
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        dataColumn8.DefaultValue = true;
        dataTable.Columns.Add(dataColumn8);
        var dataColumn9 = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        dataColumn9.DefaultValue = 100000;
        dataTable.Columns.Add(dataColumn9);
        var dataColumn10 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn10.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn10);
        // Uniqueness is enforced only on the first Guid column; the second Guid and the text
        // columns may repeat freely.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\t.;1?256>?(\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds an eleven-column table keyed on its first Guid column; it adds a false-defaulted
    /// bool, two free-text columns, the shared 100000 int default and the shared true bool.
    /// </summary>
    protected void CreateProjectIssuesTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\u0013))/?)"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u0013))/?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\t/77;(#"), typeof(string));
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        dataTable.Columns.Add(dataColumn4);
        // New rows start with false in this flag; nothing here links its value to the text column
        // that follows the 100000 int.
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u0008?)56,?>"), typeof(bool));
        dataColumn5.DefaultValue = false;
        dataTable.Columns.Add(dataColumn5);
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        dataColumn6.DefaultValue = 100000;
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\u0008?)56/.354"), typeof(string));
        dataTable.Columns.Add(dataColumn7);
        // Another unconstrained second Guid column, of the same kind as those in the risk and
        // stakeholder tables.
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn8);
        var dataColumn9 = new DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        dataColumn9.DefaultValue = true;
        dataTable.Columns.Add(dataColumn9);
        // This string column and the others in the table have no default, so they start as DBNull
        // rather than an empty string.
        var dataColumn10 = new DataColumn(StringDecoder.DecodeString("\t5/(9?"), typeof(string));
        dataTable.Columns.Add(dataColumn10);
        var dataColumn11 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn11.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn11);
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u0013))/?\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds one of the smallest tables: a Guid key, a Guid reference, one string column and the
    /// trailing int defaulted to 0.
    /// </summary>
    protected void CreateProjectCategoriesTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\u0019;.?=5(3?)"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u000E?\"."), typeof(string));
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn4.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn4);
        // As elsewhere, the key is the first Guid column alone; two rows with the same reference
        // Guid and the same text are allowed as long as their keys differ.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds an eleven-column table keyed on its first Guid column, with the shared 100000 int, a
    /// second unconstrained Guid, the shared true bool and five string columns without defaults.
    /// </summary>
    protected void CreateProjectStrategiesTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\t.(;.?=3?)"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\t.(;.?=#\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        // Here the 100000-defaulted int comes third, directly after the two Guids, whereas most
        // other tables place it later; column order affects only positional access such as
        // Columns[2] or ItemArray, not lookups by name.
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        dataColumn3.DefaultValue = 100000;
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        dataColumn5.DefaultValue = true;
        dataTable.Columns.Add(dataColumn5);
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        dataTable.Columns.Add(dataColumn7);
        // The four consecutive string columns have no defaults and no length limit set, so
        // MaxLength stays at its ADO.NET default of -1, meaning unlimited.
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString("\u001B>,;4.;=?)"), typeof(string));
        dataTable.Columns.Add(dataColumn8);
        var dataColumn9 = new DataColumn(StringDecoder.DecodeString("\u001E3);>,;4.;=?)"), typeof(string));
        dataTable.Columns.Add(dataColumn9);
        var dataColumn10 = new DataColumn(StringDecoder.DecodeString("\u001E?93)354"), typeof(string));
        dataTable.Columns.Add(dataColumn10);
        var dataColumn11 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn11.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn11);
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\t.(;.?=#\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds the widest table in the file, with fourteen columns: a Guid key, two Guid references,
    /// an unconstrained second Guid, the shared 100000 int and true bool, several strings, an int
    /// defaulted to 5 and a bool defaulted to false.
    /// </summary>
    protected void CreateProjectTeamRolesTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\u000E?;7\u000856?)"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u000856?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        dataColumn3.DefaultValue = 100000;
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        dataColumn5.DefaultValue = true;
        dataTable.Columns.Add(dataColumn5);
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\u000E3.6?"), typeof(string));
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        dataTable.Columns.Add(dataColumn7);
        // Default 5 here, not the 0 used by the stakeholder table for a column of the same encoded
        // name; a row created with NewRow and left unset will therefore hold 5.
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString("\u000E#*?"), typeof(int));
        dataColumn8.DefaultValue = 5;
        dataTable.Columns.Add(dataColumn8);
        var dataColumn9 = new DataColumn(StringDecoder.DecodeString("\u0013>?;6\u0019;4>3>;.?"), typeof(string));
        dataTable.Columns.Add(dataColumn9);
        var dataColumn10 = new DataColumn(StringDecoder.DecodeString("\u0019;4>3>;.?)"), typeof(string));
        dataTable.Columns.Add(dataColumn10);
        // New rows start with false in this flag, unlike the true default of the shared bool added
        // a few columns earlier.
        var dataColumn11 = new DataColumn(StringDecoder.DecodeString("\u0013)\u001C366?>"), typeof(bool));
        dataColumn11.DefaultValue = false;
        dataTable.Columns.Add(dataColumn11);
        var dataColumn12 = new DataColumn(StringDecoder.DecodeString("\n?()54\u0014;7?"), typeof(string));
        dataTable.Columns.Add(dataColumn12);
        // This Guid column reuses the encoded name of the first column of
        // CreateProjectWorkResourcesTable; no relation is defined, so its values are not checked
        // against that table.
        var dataColumn13 = new DataColumn(StringDecoder.DecodeString("\r5(1\u0008?)5/(9?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn13);
        var dataColumn14 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn14.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn14);
        // Only the first Guid column is the key; the two reference Guids may repeat across rows.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u000856?\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds an eight-column link table with its own Guid key, two Guid references, a second
    /// unconstrained Guid, the shared true bool and two strings.
    /// </summary>
    protected void CreateProjectContactsTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\u001954.;9.)"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u001B))593;.354\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn3);
        // Its encoded name is longer than the other second-Guid columns and is specific to this
        // table; like them it has no default and no constraint.
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>"), typeof(bool));
        dataColumn5.DefaultValue = true;
        dataTable.Columns.Add(dataColumn5);
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\u001B))593;.354"), typeof(string));
        dataTable.Columns.Add(dataColumn7);
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn8.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn8);
        // The key column shares its encoded name with the key of CreateProjectWorkResourcesTable,
        // but because the tables are separate, the same Guid may appear as a key in both without
        // conflict.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u001B))593;.354\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds a seven-column table keyed on its first Guid column, holding text fields, the shared
    /// 100000 int and the trailing int defaulted to 0.
    /// </summary>
    protected void CreateProjectAttachmentsTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\u001B..;927?4.)"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u001B..;927?4.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        dataTable.Columns.Add(dataColumn4);
        // This string column is built from the same literal as the trailing int column two lines
        // below, so both columns get whatever name that single literal decodes to.
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString(""), typeof(string));
        dataTable.Columns.Add(dataColumn5);
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\n(35(3.#"), typeof(int));
        dataColumn6.DefaultValue = 100000;
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn7.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn7);
        // The key is the first Guid column alone; the project reference Guid may repeat, so
        // several rows can belong to the same referenced value.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u001B..;927?4.\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds a three-column table of a Guid key, one string and the trailing int; its key column's
    /// encoded name is reused as half of the composite key in
    /// CreateResourcePoolAndResourceIdAssociationTable.
    /// </summary>
    protected void CreateResourcePoolsTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\u0008?)5/(9?\n556)"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\n556\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn3.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn3);
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\n556\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds an eight-column table keyed on its first Guid column, holding two Guid references, a
    /// DateTime, an int, a byte and a false-defaulted bool.
    /// </summary>
    protected void CreateProjectTimeCommitmentsTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.)"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\n(50?9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn3);
        // The DateTime column has no default and no uniqueness, so two rows may hold the same
        // value for the same reference pair.
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\r??1\t.;(."), typeof(DateTime));
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u000E37?\u00195773.7?4."), typeof(int));
        dataTable.Columns.Add(dataColumn5);
        // Typed as byte, so this column accepts only 0 to 255; assigning a value outside that
        // range fails when ADO.NET converts it to the column type, for example 300 raises an
        // exception while 255 is accepted.
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\u000E37?\u00195773.7?4.\u000F43.)"), typeof(byte));
        dataTable.Columns.Add(dataColumn6);
        // New rows start with false in this flag.
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\u0013)\u0017\u000C\n"), typeof(bool));
        dataColumn7.DefaultValue = false;
        dataTable.Columns.Add(dataColumn7);
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn8.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn8);
        // Uniqueness comes only from the first Guid column; nothing here prevents duplicate rows
        // for the same pair of reference Guids and DateTime.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds a fifteen-column table keyed on its first Guid column, holding a Guid reference, a
    /// string name, two ints defaulted to 10000, seven ints with per-column defaults of 480 or 0, a
    /// description string, a second Guid reference and the trailing int.
    /// </summary>
    protected void CreateWorkResourcesTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\r5(1\u0008?)5/(9?)"));
        // The only table in this file that records 3 in its extended property.
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 3);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        // This Guid column shares its encoded name with the third column of
        // CreateProjectContactsTable; no relation checks that its values match any row there.
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\u001954.;9.\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?"), typeof(string));
        dataTable.Columns.Add(dataColumn3);
        // Both this int column and the next start at 10000 on new rows.
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\u0017;\"\u000F43.)"), typeof(int));
        dataColumn4.DefaultValue = 10000;
        dataTable.Columns.Add(dataColumn4);
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u001F<<?9.3,?4?))"), typeof(int));
        dataColumn5.DefaultValue = 10000;
        dataTable.Columns.Add(dataColumn5);
        // The next five int columns each default to 480, and the two after them default to 0, so a
        // NewRow row holds 480 in five of these seven columns and 0 in the remaining two.
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\r5(1\u00125/()\u001754>;#"), typeof(int));
        dataColumn6.DefaultValue = 480;
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString("\r5(1\u00125/()\u000E/?)>;#"), typeof(int));
        dataColumn7.DefaultValue = 480;
        dataTable.Columns.Add(dataColumn7);
        var dataColumn8 = new DataColumn(StringDecoder.DecodeString("\r5(1\u00125/()\r?>4?)>;#"), typeof(int));
        dataColumn8.DefaultValue = 480;
        dataTable.Columns.Add(dataColumn8);
        var dataColumn9 = new DataColumn(StringDecoder.DecodeString("\r5(1\u00125/()\u000E2/()>;#"), typeof(int));
        dataColumn9.DefaultValue = 480;
        dataTable.Columns.Add(dataColumn9);
        var dataColumn10 = new DataColumn(StringDecoder.DecodeString("\r5(1\u00125/()\u001C(3>;#"), typeof(int));
        dataColumn10.DefaultValue = 480;
        dataTable.Columns.Add(dataColumn10);
        // Unlike the five columns before it, this one and the next start at 0.
        var dataColumn11 = new DataColumn(StringDecoder.DecodeString("\r5(1\u00125/()\t;./(>;#"), typeof(int));
        dataColumn11.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn11);
        var dataColumn12 = new DataColumn(StringDecoder.DecodeString("\r5(1\u00125/()\t/4>;#"), typeof(int));
        dataColumn12.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn12);
        var dataColumn13 = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
        dataTable.Columns.Add(dataColumn13);
        // A second Guid reference with no default and no constraint; it stays DBNull unless
        // assigned.
        var dataColumn14 = new DataColumn(StringDecoder.DecodeString("\u0019;6?4>;(\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn14);
        var dataColumn15 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn15.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn15);
        // The first Guid column is the key, and its encoded name matches the Guid columns that
        // several other tables in this file use as references, which is the only link between them
        // since no relation is declared.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds a seven-column table keyed on its first Guid column, holding a Guid reference, two
    /// DateTime columns, an int without a default, a false-defaulted bool and the trailing int.
    /// </summary>
    protected void CreateResourceAvailabilityTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\u0008?)5/(9?\u001B,;36;8363.#"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        // The two DateTime columns reuse the encoded names used in
        // CreateProjectWorkResourcesTable; neither has a default, and no check keeps one not later
        // than the other.
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString("\t.;(.\u001E;.?"), typeof(DateTime));
        dataTable.Columns.Add(dataColumn3);
        var dataColumn4 = new DataColumn(StringDecoder.DecodeString("\u001F4>\u001E;.?"), typeof(DateTime));
        dataTable.Columns.Add(dataColumn4);
        // This int column has no DefaultValue, so new rows hold DBNull here until the caller sets
        // it.
        var dataColumn5 = new DataColumn(StringDecoder.DecodeString("\u001B,;36;8363.#"), typeof(int));
        dataTable.Columns.Add(dataColumn5);
        // New rows start with false in this flag.
        var dataColumn6 = new DataColumn(StringDecoder.DecodeString("\u001B)\n?(9?4.;=?"), typeof(bool));
        dataColumn6.DefaultValue = false;
        dataTable.Columns.Add(dataColumn6);
        var dataColumn7 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn7.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn7);
        // Keyed only on the first Guid column, so one reference Guid may have many rows, for
        // example rows with differing DateTime ranges.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }

    /// <summary>
    /// Builds a pure association table of two Guid columns plus the trailing int, and is the only
    /// table in this file with a two-column primary key.
    /// </summary>
    protected void CreateResourcePoolAndResourceIdAssociationTable()
    {
        var dataTable = new DataTable(StringDecoder.DecodeString("\u0008?)5/(9?\n556\u001B4>\u0008?)5/(9?\u0013>\u001B))593;.354"));
        dataTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);
        var dataColumn1 = new DataColumn(StringDecoder.DecodeString("\n556\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn1);
        var dataColumn2 = new DataColumn(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), typeof(Guid));
        dataTable.Columns.Add(dataColumn2);
        var dataColumn3 = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
        dataColumn3.DefaultValue = 0;
        dataTable.Columns.Add(dataColumn3);
        // The composite key makes the pair unique rather than either column alone: rows (A, X) and
        // (A, Y) may coexist, but a second (A, X) raises ConstraintException, and both columns
        // become non-nullable because they are part of the key.
        dataTable.PrimaryKey = new[]
        {
          dataTable.Columns[StringDecoder.DecodeString("\n556\u0013>")],
          dataTable.Columns[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")]
        };
        this.DataSet.Tables.Add(dataTable);
    }
}
