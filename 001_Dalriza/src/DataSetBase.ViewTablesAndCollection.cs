/*
 * Builds DataTable schemas inside the DataSet held by DataSetBase, installs a DataSet into this
 * object, and groups per-table handler objects in TableCollection. Each Add…Table method creates a
 * table with typed columns, default values and a single-column primary key, then appends it to
 * this.DataSet, which reads MainDataSet, so that field must hold a DataSet first. SetDataSet
 * installs a DataSet, stores a reference to this object in its extended properties, seeds
 * auto-increment keys from the rows already present, and then asks every handler to refresh
 * against this object. TableCollection keeps its handlers in a fixed list whose order drives
 * hooking, merging, loading, refreshing and index lookup, and it re-raises any handler's
 * DataChanged as its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

public abstract partial class DataSetBase : BaseDataStore
   {
   #region initialization methods for adding tables

   /// <summary>
   /// Creates the table for AddRecordViewCustomizationsTable: a Guid key column, a long column, a
   /// string column, three bool columns (two defaulting to true, one to false), a second Guid
   /// column and an int column defaulting to 0. DataSet.Tables.Add rejects a second table with the
   /// same name, so this runs once per DataSet.
   /// </summary>
   protected void AddRecordViewCustomizationsTable()
      {
      // Table and column names come from StringDecoder.DecodeString at run time, so the
      // primary-key lookup further down finds its column only because it passes the same argument
      // that created that column.
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354)"));
      // Tags the table with an integer under the extended-property key that every Add…Table method
      // in this file uses; here the tag is 1. PropertyCollection.Add throws on an existing key,
      // which cannot occur on a table that was just created.
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u001F4.(#\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0013>"), typeof(long));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0019/).57\u000C3?-\u0014;7?"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001B665-\u00085-\u001C36.?(34="), typeof(bool));
      // Rows added without a value for this column get true; columns given no DefaultValue start
      // as DBNull instead.
      tColumn.DefaultValue = true;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001B/.5<3.\u001956/74)"), typeof(bool));
      tColumn.DefaultValue = true;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u000F4.3.6?>"), typeof(bool));
      tColumn.DefaultValue = false;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0019/((?4.\u001C36.?("), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("k31/c*:9"), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      // The key column is looked up by name after all columns exist; assigning PrimaryKey makes it
      // unique and disallows nulls, so each row needs its own Guid there before it can be added.
      DataColumn[] keys = new DataColumn[1];
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u001F4.(#\u0013>")];
      tTable.PrimaryKey = keys;

      // this.DataSet reads MainDataSet, so if no DataSet has been assigned yet this line throws
      // NullReferenceException and the table is never attached.
      this.DataSet.Tables.Add(tTable);
      }

   /// <summary>
   /// Creates the table for AddRecordViewFieldCustomizationsTable: a Guid key column, two more Guid
   /// columns, a bool defaulting to true, an int, two strings, three doubles, three bools (true,
   /// false, false) and a final int defaulting to 0, tagged 1 like the previous table.
   /// </summary>
   protected void AddRecordViewFieldCustomizationsTable()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u001C3?6>\u0019/).573 ;.354)"));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u001F4.(#\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354\u001F4.(#\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u001C3?6>\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u000C3)386?"), typeof(bool));
      tColumn.DefaultValue = true;
      tTable.Columns.Add(tColumn);

      // Unlike the bool columns around it, this int column has no default, so new rows hold DBNull
      // here until a value is assigned.
      tColumn = new DataColumn(StringDecoder.DecodeString("\u000C3)386?\n5)3.354"), typeof(int));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0016;8?6"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
      tTable.Columns.Add(tColumn);

      // The three double columns also have no defaults and start as DBNull in new rows.
      tColumn = new DataColumn(StringDecoder.DecodeString("\u0017;\"\r3>.2"), typeof(double));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001734\r3>.2"), typeof(double));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\r3>.2"), typeof(double));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001B665-\u00085-\u001C36.?(34="), typeof(bool));
      tColumn.DefaultValue = true;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0017/6.3634?"), typeof(bool));
      tColumn.DefaultValue = false;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0012;)\u0017/6.3634?"), typeof(bool));
      tColumn.DefaultValue = false;
      tTable.Columns.Add(tColumn);

      // This last int column defaults to 0, so new rows always hold a number here rather than
      // DBNull.
      tColumn = new DataColumn(StringDecoder.DecodeString("(:<:Z,:ft:+4-Ra46Y6I;0"), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      // As in AddRecordViewCustomizationsTable, the key is the first column, found with the same
      // DecodeString argument used to create it.
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u001F4.(#\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   /// <summary>
   /// Creates the table for AddActiveSyncIDMappingTable: a Guid column, a bool defaulting to false,
   /// two further Guid columns, another bool defaulting to false and an int defaulting to 0.
   /// </summary>
   protected void AddActiveSyncIDMappingTable()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u001B9.3,?\t#49\u0013\u001E\u0017;**34="));
      // The tag for this table is 2, unlike the 1 or 0 used by the other Add…Table methods in this
      // file.
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 2);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      // New rows get false here and in the later bool column unless a value is supplied.
      tColumn = new DataColumn(StringDecoder.DecodeString("\n\u0013\n(50?9."), typeof(bool));
      tColumn.DefaultValue = false;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001B9.3,?\t#49\u0013\u001E"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001B\n\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(bool));
      tColumn.DefaultValue = false;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      keys[0] = tTable.Columns[StringDecoder.DecodeString("")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   /// <summary>
   /// Creates the table for AddImagesTable: a Guid key column, a second Guid column, three string
   /// columns and two int columns that both default to 0, tagged 0.
   /// </summary>
   protected void AddImagesTable()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u00137;=?)"));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u00137;=?\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0015-4?(\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\t.;.39\n;.2"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0008?6;.3,?\n;.2"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0019;*.354"), typeof(string));
      tTable.Columns.Add(tColumn);

      // Both int columns default to 0, so new rows never hold DBNull in them.
      tColumn = new DataColumn(StringDecoder.DecodeString("\u0015(>?("), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      // The key is the first Guid column, matched by the same DecodeString argument that named it.
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u00137;=?\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   /// <summary>
   /// Creates the table for AddRecordViewFilterCustomizationsTable: a Guid key column, a string, a
   /// Guid, two strings, then four string columns each followed by a bool defaulting to true, then
   /// an int defaulting to 0, a string and a final int defaulting to 0; tagged 0.
   /// </summary>
   protected void AddRecordViewFilterCustomizationsTable()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u001C36.?(\u0019/).573 ;.354)"));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u001C36.?(\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001956/74\u001C36.?("), typeof(string));
      tTable.Columns.Add(tColumn);

      // From here four string columns alternate with bool columns; every one of those bools
      // defaults to true, so a new row starts with all four switched on.
      tColumn = new DataColumn(StringDecoder.DecodeString("\t5(.k\u0014;7?"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(bool));
      tColumn.DefaultValue = true;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\t5(.h\u0014;7?"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(bool));
      tColumn.DefaultValue = true;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\t5(.i\u0014;7?"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(bool));
      tColumn.DefaultValue = true;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\t5(.n\u0014;7?"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(bool));
      tColumn.DefaultValue = true;
      tTable.Columns.Add(tColumn);

      // This int defaults to 0, so a row added without it holds 0 rather than DBNull.
      tColumn = new DataColumn(StringDecoder.DecodeString("\u00165=39;6\u0015*?(;.5("), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0019/).57\u001E;.;"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      // The key is the first Guid column, not the second Guid column added further down.
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u001C36.?(\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   /// <summary>
   /// Creates the table for AddCustomRecordViewsTable: a Guid key column, a long, an int, a string,
   /// a bool defaulting to false and two int columns defaulting to 0, tagged 0.
   /// </summary>
   protected void AddCustomRecordViewsTable()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-)"));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-\u001F4.(#\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u000C3?-\u0013>"), typeof(long));
      tTable.Columns.Add(tColumn);

      // This int column has no default and starts as DBNull, while the two int columns added after
      // it start at 0.
      tColumn = new DataColumn(StringDecoder.DecodeString("\u000C3?-\u0019;.?=5(#"), typeof(int));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0014;7?"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u000F4.3.6?>"), typeof(bool));
      tColumn.DefaultValue = false;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u000C3?-\u000E#*?"), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      // The key is the first column, looked up with the same DecodeString argument that created
      // it.
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-\u001F4.(#\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   /// <summary>
   /// Creates the table for AddRecordViewCategoryCustomizationsTable: a Guid key column, an int
   /// column without a default, nine further Guid columns and a final int defaulting to 0, tagged
   /// 0.
   /// </summary>
   protected void AddRecordViewCategoryCustomizationsTable()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019;.?=5(#\u0019/).573 ;.354)"));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u001F4.(#\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      // No default is set on this int, so new rows hold DBNull here until it is assigned.
      tColumn = new DataColumn(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), typeof(int));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u001F4.(#\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   #endregion

   #region copy methods

   /// <summary>
   /// Copies values column by column from copyFromRow into copyToRow, matching columns by name.
   /// Columns only the source has are ignored, columns only the target has keep their values, and
   /// values are copied as they are, DBNull included. Example: source columns A, B, Id and target
   /// columns B, Id, C with keyFieldName "Id" and includeKeyField false copy only B.
   /// </summary>
   protected void CopyRowValues(DataRow copyFromRow, DataRow copyToRow, string keyFieldName, bool includeKeyField)
      {
      foreach (DataColumn c in copyFromRow.Table.Columns)
         {
         // Skipping names the target lacks lets rows of tables with different schemas be copied
         // without an exception.
         if (copyToRow.Table.Columns.Contains(c.ColumnName))
            if (includeKeyField || c.ColumnName != keyFieldName)
               copyToRow[c.ColumnName] = copyFromRow[c.ColumnName];
         }
      }

   #endregion

   #region AssignAutoIncrementSeeds

   /// <summary>
   /// For every table in this.DataSet, each primary-key column marked AutoIncrement gets a seed one
   /// above its highest existing value and a step of 1, so rows added later get numbers above any
   /// loaded row. Example: key values 4, 9 and 2 give seed 10, and the next new rows get 10, 11 and
   /// so on. Auto-increment columns outside the primary key are not touched.
   /// </summary>
   protected void AssignAutoIncrementSeeds()
      {
      foreach (DataTable t in this.DataSet.Tables)
         {
         foreach (DataColumn c in t.PrimaryKey)
            if (c.AutoIncrement)
               {
               // The seed only reflects rows present at this moment, which is why SetDataSet calls
               // this after the DataSet is installed and not before it holds rows.
               int lowestValue = this.GetNextIdentity(t, c);
               c.AutoIncrementSeed = lowestValue;
               c.AutoIncrementStep = 1;
               }
         }
      }

   /// <summary>
   /// Returns one more than the largest value in column c, with the running maximum starting at 0.
   /// An empty table returns 1, and so does a table whose values are all 0 or negative. Example:
   /// values 3, 7 and 5 give max 7 and a result of 8.
   /// </summary>
   protected int GetNextIdentity(DataTable t, DataColumn c)
      {
      int value = 0;

      foreach (DataRow r in t.Rows)
         value = Math.Max(value, (int)r[c]);

      return value + 1;
      }

   #endregion

   /// <summary>
   /// Adds two entries to the DataSet's extended properties: the constant 82 under one key and the
   /// current Version under another. Add throws when a key already exists, so this runs once per
   /// DataSet; both keys are the ones LoadExtendedProperties refuses to copy.
   /// </summary>
   protected virtual void InitializeVersion()
      {
      this.DataSet.ExtendedProperties.Add(StringDecoder.DecodeString("\u001E;.;8;)?\u000C?()354"), 82);
      // Version reads SchemaVersion, so this stores whatever SchemaVersion holds now; the Version
      // setter later overwrites this same entry.
      this.DataSet.ExtendedProperties.Add(StringDecoder.DecodeString("\u0017;05(\u001E;.;8;)?\u000C?()354"), this.Version);
      }

   /// <summary>
   /// Installs d as this object's DataSet. MainDataSet must be assigned first because every
   /// this.DataSet access below reads it. The DataSet is renamed, given a back-reference to this
   /// object, its auto-increment keys are seeded from existing rows, and finally every handler
   /// refreshes against this object.
   /// </summary>
   protected virtual void SetDataSet(DataSet d)
      {
      this.MainDataSet = d;
      this.DataSet.DataSetName = StringDecoder.DecodeString("\u001B923?,?\u001E\u0018");
      // Remove does nothing when the key is absent, and removing first avoids the exception Add
      // would throw on an existing key, so the entry ends up pointing at this object even if d
      // already carried one.
      this.DataSet.ExtendedProperties.Remove(StringDecoder.DecodeString("\u001E;.;8;)?"));
      this.DataSet.ExtendedProperties.Add(StringDecoder.DecodeString("\u001E;.;8;)?"), this);
      // Seeding runs before the refresh, so handlers work with a DataSet whose auto-increment
      // seeds already sit above the rows loaded in d.
      this.AssignAutoIncrementSeeds();
      this.Data.RefreshAll(this);
      }

   /// <summary>
   /// Copies every extended property of d into this.DataSet, overwriting same-named entries, except
   /// three: the two keys InitializeVersion adds and the back-reference key SetDataSet sets, so the
   /// current version values and the owner reference survive the load. Keys are tested with
   /// object.Equals, so a string key is excluded only by equal text and any non-string key is
   /// always copied.
   /// </summary>
   protected virtual void LoadExtendedProperties(DataSet d)
      {
      foreach (object key in d.ExtendedProperties.Keys)
         if (!key.Equals(StringDecoder.DecodeString("\u001E;.;8;)?\u000C?()354"))
               && !key.Equals(StringDecoder.DecodeString("\u0017;05(\u001E;.;8;)?\u000C?()354"))
               && !key.Equals(StringDecoder.DecodeString("\u001E;.;8;)?")))
            this.DataSet.ExtendedProperties[key] = d.ExtendedProperties[key];
      }

   /// <summary>
   /// Empty hook for subclasses, given the DataSet being loaded with previous and current version
   /// and build numbers. Build numbers arrive current first, then previous, the reverse of the
   /// version pair.
   /// </summary>
   protected virtual void PreDataSetLoad(DataSet d, int prevVer, int currVer, int currBuildNo, int prevBuildNo)
      {
      }
   /// <summary>
   /// Empty hook like PreDataSetLoad but without the DataSet, with the same parameter order.
   /// </summary>
   protected virtual void PostDataSetLoad(int prevVer, int currVer, int currBuildNo, int prevBuildNo)
      {
      }

   #region properties

   /// <summary>
   /// The underlying System.Data.DataSet.
   /// </summary>
   public System.Data.DataSet DataSet
      {
      // Returns MainDataSet, which stays null until it is assigned, as SetDataSet does; every
      // Add…Table method and most members here go through this property.
      get { return this.MainDataSet; }
      }

   public bool IsActive
      {
      // Read-only view of Active; nothing in this file changes it.
      get { return this.Active; }
      }

   /// <summary>
   /// Set of table handlers built around the DataSet.
   /// </summary>
   public TableCollection Data
      {
      // Returns HandlerSet; SetDataSet calls RefreshAll through this property, so HandlerSet must
      // be set before SetDataSet runs.
      get { return this.HandlerSet; }
      }

   /// <summary>
   /// Integer version of dataset loaded.
   /// </summary>
   public int Version
      {
      get
         {
         return this.SchemaVersion;
         }
      set
         {
         // The field is stored first so that the next line writes the new value. The indexer adds
         // or replaces, so this works whether or not InitializeVersion ran, but it needs DataSet
         // to be non-null.
         this.SchemaVersion = value;
         this.DataSet.ExtendedProperties[StringDecoder.DecodeString("\u0017;05(\u001E;.;8;)?\u000C?()354")] = this.Version;
         }
      }

   #endregion

   public partial class TableCollection
      {
      /// <summary>
      /// Raised with this TableCollection as sender whenever any handler hooked by HookAllTables
      /// raises its own DataChanged.
      /// </summary>
      public event EventHandler DataChanged;

      // Private members
      private DataSetBase owner;
      /// <summary>
      /// Holds every handler as IDataTableHandler in construction order; GetHandler indexes it and
      /// every loop in this class walks it in that order.
      /// </summary>
      private ArrayList handlers;

      // Constructor
      public TableCollection(DataSetBase d)
         {
         // The list and owner are set before any handler is built, since each handler constructor
         // receives the owner. Every handler is kept in its own field and also appended to the
         // list, so both paths reach the same instance. Nothing is hooked here; HookAllTables does
         // that.
         this.handlers = new ArrayList();
         this.owner = d;

         // Position in this sequence is the handler's index: GetHandler(0) returns this handler,
         // GetHandler(3) the projects handler, and the 74 handlers added here take indexes 0
         // through 73.
         this.appointmentsTableHandler = new AppointmentsTableHandler(this.owner);
         this.handlers.Add(this.appointmentsTableHandler);

         this.appointmentRecurrenceTableHandler = new AppointmentRecurrenceTableHandler(this.owner);
         this.handlers.Add(this.appointmentRecurrenceTableHandler);

         this.appointmentRecurrenceDeletionsTableHandler = new AppointmentRecurrenceDeletionsTableHandler(this.owner);
         this.handlers.Add(this.appointmentRecurrenceDeletionsTableHandler);

         this.projectsTableHandler = new ProjectsTableHandler(this.owner);
         this.handlers.Add(this.projectsTableHandler);

         this.projectObjectivesTableHandler = new ProjectObjectivesTableHandler(this.owner);
         this.handlers.Add(this.projectObjectivesTableHandler);

         this.projectPrioritiesTableHandler = new ProjectPrioritiesTableHandler(this.owner);
         this.handlers.Add(this.projectPrioritiesTableHandler);

         this.projectRisksTableHandler = new ProjectRisksTableHandler(this.owner);
         this.handlers.Add(this.projectRisksTableHandler);

         this.projectWorkResourcesTableHandler = new ProjectWorkResourcesTableHandler(this.owner);
         this.handlers.Add(this.projectWorkResourcesTableHandler);

         this.projectStakeholdersTableHandler = new ProjectStakeholdersTableHandler(this.owner);
         this.handlers.Add(this.projectStakeholdersTableHandler);

         this.projectIssuesTableHandler = new ProjectIssuesTableHandler(this.owner);
         this.handlers.Add(this.projectIssuesTableHandler);

         this.projectCategoriesTableHandler = new ProjectCategoriesTableHandler(this.owner);
         this.handlers.Add(this.projectCategoriesTableHandler);

         this.projectStrategiesTableHandler = new ProjectStrategiesTableHandler(this.owner);
         this.handlers.Add(this.projectStrategiesTableHandler);

         this.projectTeamRolesTableHandler = new ProjectTeamRolesTableHandler(this.owner);
         this.handlers.Add(this.projectTeamRolesTableHandler);

         this.projectContactsTableHandler = new ProjectContactsTableHandler(this.owner);
         this.handlers.Add(this.projectContactsTableHandler);

         this.projectAttachmentsTableHandler = new ProjectAttachmentsTableHandler(this.owner);
         this.handlers.Add(this.projectAttachmentsTableHandler);

         this.resourcePoolsTableHandler = new ResourcePoolsTableHandler(this.owner);
         this.handlers.Add(this.resourcePoolsTableHandler);

         this.projectTimeCommitmentsTableHandler = new ProjectTimeCommitmentsTableHandler(this.owner);
         this.handlers.Add(this.projectTimeCommitmentsTableHandler);

         this.workResourcesTableHandler = new WorkResourcesTableHandler(this.owner);
         this.handlers.Add(this.workResourcesTableHandler);

         this.resourceAvailabilityTableHandler = new ResourceAvailabilityTableHandler(this.owner);
         this.handlers.Add(this.resourceAvailabilityTableHandler);

         this.resourcePoolAndResourceIdAssociationTableHandler = new ResourcePoolAndResourceIdAssociationTableHandler(this.owner);
         this.handlers.Add(this.resourcePoolAndResourceIdAssociationTableHandler);

         this.tasksTableHandler = new TasksTableHandler(this.owner);
         this.handlers.Add(this.tasksTableHandler);

         this.taskDependenciesTableHandler = new TaskDependenciesTableHandler(this.owner);
         this.handlers.Add(this.taskDependenciesTableHandler);

         this.taskWorkResourcesTableHandler = new TaskWorkResourcesTableHandler(this.owner);
         this.handlers.Add(this.taskWorkResourcesTableHandler);

         this.taskContactsTableHandler = new TaskContactsTableHandler(this.owner);
         this.handlers.Add(this.taskContactsTableHandler);

         this.taskAttachmentsTableHandler = new TaskAttachmentsTableHandler(this.owner);
         this.handlers.Add(this.taskAttachmentsTableHandler);

         this.formLayoutsTableHandler = new FormLayoutsTableHandler(this.owner);
         this.handlers.Add(this.formLayoutsTableHandler);

         this.labelsTableHandler = new LabelsTableHandler(this.owner);
         this.handlers.Add(this.labelsTableHandler);

         this.resultAreaCategoriesTableHandler = new ResultAreaCategoriesTableHandler(this.owner);
         this.handlers.Add(this.resultAreaCategoriesTableHandler);

         this.resultAreasTableHandler = new ResultAreasTableHandler(this.owner);
         this.handlers.Add(this.resultAreasTableHandler);

         this.wishesTableHandler = new WishesTableHandler(this.owner);
         this.handlers.Add(this.wishesTableHandler);

         this.dreamsTableHandler = new DreamsTableHandler(this.owner);
         this.handlers.Add(this.dreamsTableHandler);

         this.dreamImpactsTableHandler = new DreamImpactsTableHandler(this.owner);
         this.handlers.Add(this.dreamImpactsTableHandler);

         this.dreamTeamTableHandler = new DreamTeamTableHandler(this.owner);
         this.handlers.Add(this.dreamTeamTableHandler);

         this.goalsTableHandler = new GoalsTableHandler(this.owner);
         this.handlers.Add(this.goalsTableHandler);

         this.goalObstaclesTableHandler = new GoalObstaclesTableHandler(this.owner);
         this.handlers.Add(this.goalObstaclesTableHandler);

         this.goalResourcesTableHandler = new GoalResourcesTableHandler(this.owner);
         this.handlers.Add(this.goalResourcesTableHandler);

         this.goalTeamTableHandler = new GoalTeamTableHandler(this.owner);
         this.handlers.Add(this.goalTeamTableHandler);

         this.goalEnvironmentTableHandler = new GoalEnvironmentTableHandler(this.owner);
         this.handlers.Add(this.goalEnvironmentTableHandler);

         this.goalStepsTableHandler = new GoalStepsTableHandler(this.owner);
         this.handlers.Add(this.goalStepsTableHandler);

         this.goalActionsTableHandler = new GoalActionsTableHandler(this.owner);
         this.handlers.Add(this.goalActionsTableHandler);

         this.goalActionTrackingTableHandler = new GoalActionTrackingTableHandler(this.owner);
         this.handlers.Add(this.goalActionTrackingTableHandler);

         this.guidingPrinciplesTableHandler = new GuidingPrinciplesTableHandler(this.owner);
         this.handlers.Add(this.guidingPrinciplesTableHandler);

         this.goalEmpoweringBeliefsTableHandler = new GoalEmpoweringBeliefsTableHandler(this.owner);
         this.handlers.Add(this.goalEmpoweringBeliefsTableHandler);

         this.goalLimitingBeliefsTableHandler = new GoalLimitingBeliefsTableHandler(this.owner);
         this.handlers.Add(this.goalLimitingBeliefsTableHandler);

         this.goalRewardsTableHandler = new GoalRewardsTableHandler(this.owner);
         this.handlers.Add(this.goalRewardsTableHandler);

         this.goalBenefitsTableHandler = new GoalBenefitsTableHandler(this.owner);
         this.handlers.Add(this.goalBenefitsTableHandler);

         this.goalProgressEntriesTableHandler = new GoalProgressEntriesTableHandler(this.owner);
         this.handlers.Add(this.goalProgressEntriesTableHandler);

         this.contactsTableHandler = new ContactsTableHandler(this.owner);
         this.handlers.Add(this.contactsTableHandler);

         this.contactAddressTableHandler = new ContactAddressTableHandler(this.owner);
         this.handlers.Add(this.contactAddressTableHandler);

         this.contactEmailTableHandler = new ContactEmailTableHandler(this.owner);
         this.handlers.Add(this.contactEmailTableHandler);

         this.contactPhonesTableHandler = new ContactPhonesTableHandler(this.owner);
         this.handlers.Add(this.contactPhonesTableHandler);

         this.contactWebTableHandler = new ContactWebTableHandler(this.owner);
         this.handlers.Add(this.contactWebTableHandler);

         this.contactImportantDatesTableHandler = new ContactImportantDatesTableHandler(this.owner);
         this.handlers.Add(this.contactImportantDatesTableHandler);

         this.contactDiscussionsTableHandler = new ContactDiscussionsTableHandler(this.owner);
         this.handlers.Add(this.contactDiscussionsTableHandler);

         this.contactHistoryTableHandler = new ContactHistoryTableHandler(this.owner);
         this.handlers.Add(this.contactHistoryTableHandler);

         this.usersTableHandler = new UsersTableHandler(this.owner);
         this.handlers.Add(this.usersTableHandler);

         this.labelDataTableHandler = new LabelDataTableHandler(this.owner);
         this.handlers.Add(this.labelDataTableHandler);

         this.timeChartsTableHandler = new TimeChartsTableHandler(this.owner);
         this.handlers.Add(this.timeChartsTableHandler);

         this.timeChartAreasTableHandler = new TimeChartAreasTableHandler(this.owner);
         this.handlers.Add(this.timeChartAreasTableHandler);

         this.fileItemsTableHandler = new FileItemsTableHandler(this.owner);
         this.handlers.Add(this.fileItemsTableHandler);

         this.noteItemsTableHandler = new NoteItemsTableHandler(this.owner);
         this.handlers.Add(this.noteItemsTableHandler);

         this.syncItemsTableHandler = new SyncItemsTableHandler(this.owner);
         this.handlers.Add(this.syncItemsTableHandler);

         this.resourceCalendarsTableHandler = new ResourceCalendarsTableHandler(this.owner);
         this.handlers.Add(this.resourceCalendarsTableHandler);

         this.resourceCalendarsSpecialDatesTableHandler = new ResourceCalendarsSpecialDatesTableHandler(this.owner);
         this.handlers.Add(this.resourceCalendarsSpecialDatesTableHandler);

         this.metricsTableHandler = new MetricsTableHandler(this.owner);
         this.handlers.Add(this.metricsTableHandler);

         this.metricTrackingTableHandler = new MetricTrackingTableHandler(this.owner);
         this.handlers.Add(this.metricTrackingTableHandler);

         this.masterKeywordsTableHandler = new MasterKeywordsTableHandler(this.owner);
         this.handlers.Add(this.masterKeywordsTableHandler);

         // The last seven handlers carry the same names as the seven Add…Table methods above and
         // are added in the same order.
         this.recordViewCustomizationsTableHandler = new RecordViewCustomizationsTableHandler(this.owner);
         this.handlers.Add(this.recordViewCustomizationsTableHandler);

         this.recordViewFieldCustomizationsTableHandler = new RecordViewFieldCustomizationsTableHandler(this.owner);
         this.handlers.Add(this.recordViewFieldCustomizationsTableHandler);

         this.activeSyncIDMappingTableHandler = new ActiveSyncIDMappingTableHandler(this.owner);
         this.handlers.Add(this.activeSyncIDMappingTableHandler);

         this.imagesTableHandler = new ImagesTableHandler(this.owner);
         this.handlers.Add(this.imagesTableHandler);

         this.recordViewFilterCustomizationsTableHandler = new RecordViewFilterCustomizationsTableHandler(this.owner);
         this.handlers.Add(this.recordViewFilterCustomizationsTableHandler);

         this.customRecordViewsTableHandler = new CustomRecordViewsTableHandler(this.owner);
         this.handlers.Add(this.customRecordViewsTableHandler);

         this.recordViewCategoryCustomizationsTableHandler = new RecordViewCategoryCustomizationsTableHandler(this.owner);
         this.handlers.Add(this.recordViewCategoryCustomizationsTableHandler);
         }

      #region public Member functions

      /// <summary>
      /// Hooks up master-detail relationships for all tables.
      /// </summary>
      public void HookAllTables()
         {
         // For each handler in list order, hooks its master tables, then its detail tables, then
         // subscribes HandleDataChanged. Each call adds another subscription, so calling this
         // twice makes DataChanged fire twice for every handler event.
         foreach (IDataTableHandler t in this.handlers)
            {
            t.HookMasterTables();
            t.HookDetailTables();
            t.DataChanged += new EventHandler(this.HandleDataChanged);
            }
         }

      /// <summary>
      /// Asks every handler in list order to merge from data, passing the same saveOrder list to
      /// each in turn.
      /// </summary>
      public void MergeAll(TableCollection data, ArrayList saveOrder)
         {
         foreach (IDataTableHandler d in this.handlers)
            d.Merge(data, saveOrder);
         }

      /// <summary>
      /// Loads every handler from d in list order, passing referenceData through unchanged to each.
      /// </summary>
      public void LoadAll(DataSet d, bool referenceData)
         {
         foreach (IDataTableHandler t in this.handlers)
            t.Load(d, referenceData);
         }

      #endregion

      #region public Properties

      /// <summary>
      /// Returns the DataTable with the corresponding name.
      /// </summary>
      /// <param name="tableName"></param>
      /// <returns></returns>
      public DataTable this[string tableName]
         {
         // Reads owner.DataSet at call time, so it follows whichever DataSet was installed last;
         // DataTableCollection returns null for a name it does not hold.
         get { return this.owner.DataSet.Tables[tableName]; }
         }

      /// <summary>
      /// Returns the corresponding table handler for an index number.
      /// </summary>
      /// <param name="i"></param>
      /// <returns></returns>
      public IDataTableHandler GetHandler(int i)
         {
         // The index is the constructor position; an index outside 0 to Count-1 makes ArrayList
         // throw ArgumentOutOfRangeException.
         return (IDataTableHandler)this.handlers[i];
         }

      /// <summary>
      /// Returns the corresponding table handler for a name.
      /// </summary>
      /// <param name="n"></param>
      /// <returns></returns>
      public IDataTableHandler FindByName(string n)
         {
         // Returns the first handler whose Name equals n by case-sensitive string comparison, or
         // null when none matches, so callers must check for null.
         foreach (IDataTableHandler d in this.handlers)
            if (d.Name == n)
               return d;
         return null;
         }

      /// <summary>
      /// Returns the corresponding table handler for a Guid.
      /// </summary>
      /// <param name="g"></param>
      /// <returns></returns>
      public IDataTableHandler FindByTableId(Guid g)
         {
         // Returns the first handler whose TableId equals g, or null when none matches.
         foreach (IDataTableHandler d in this.handlers)
            if (d.TableId == g)
               return d;
         return null;
         }

      /// <summary>
      /// Calls RefreshDatabase on every handler in list order with a, which need not be the owner;
      /// SetDataSet passes its own object.
      /// </summary>
      public void RefreshAll(DataSetBase a)
         {
         foreach (IDataTableHandler t in this.handlers)
            t.RefreshDatabase(a);
         }

      #endregion

      #region events

      /// <summary>
      /// Re-raises a handler's event with this collection as sender and the original EventArgs, so
      /// subscribers cannot tell from the sender which handler changed.
      /// </summary>
      protected void HandleDataChanged(object o, EventArgs e)
         {
         this.OnDataChanged(e);
         }

      protected void OnDataChanged(EventArgs e)
         {
         // With no subscribers the event field is null, and this check avoids a
         // NullReferenceException.
         if (this.DataChanged != null)
            this.DataChanged(this, e);
         }

      #endregion

      #region property definitions

      /// <summary>
      /// Typed accessors for the handler fields filled by the constructor; each returns the same
      /// instance held in the handlers list, so changes made through either path are visible
      /// through the other.
      /// </summary>
      public AppointmentsTableHandler AppointmentsTableHandler { get { return this.appointmentsTableHandler; } }
      public AppointmentRecurrenceTableHandler AppointmentRecurrenceTableHandler { get { return this.appointmentRecurrenceTableHandler; } }
      public AppointmentRecurrenceDeletionsTableHandler AppointmentRecurrenceDeletionsTableHandler { get { return this.appointmentRecurrenceDeletionsTableHandler; } }
      public ProjectsTableHandler ProjectsTableHandler { get { return this.projectsTableHandler; } }
      public ProjectObjectivesTableHandler ProjectObjectivesTableHandler { get { return this.projectObjectivesTableHandler; } }
      public ProjectPrioritiesTableHandler ProjectPrioritiesTableHandler { get { return this.projectPrioritiesTableHandler; } }
      public ProjectRisksTableHandler ProjectRisksTableHandler { get { return this.projectRisksTableHandler; } }
      public ProjectWorkResourcesTableHandler ProjectWorkResourcesTableHandler { get { return this.projectWorkResourcesTableHandler; } }
      public ProjectStakeholdersTableHandler ProjectStakeholdersTableHandler { get { return this.projectStakeholdersTableHandler; } }
      public ProjectIssuesTableHandler ProjectIssuesTableHandler { get { return this.projectIssuesTableHandler; } }
      public WorkResourcesTableHandler WorkResourcesTableHandler { get { return this.workResourcesTableHandler; } }
      public ProjectCategoriesTableHandler ProjectCategoriesTableHandler { get { return this.projectCategoriesTableHandler; } }
      public ProjectStrategiesTableHandler ProjectStrategiesTableHandler { get { return this.projectStrategiesTableHandler; } }
      public ContactWebTableHandler ContactWebTableHandler { get { return this.contactWebTableHandler; } }
      public ResourceAvailabilityTableHandler ResourceAvailabilityTableHandler { get { return this.resourceAvailabilityTableHandler; } }
      public ProjectTimeCommitmentsTableHandler ProjectTimeCommitmentsTableHandler { get { return this.projectTimeCommitmentsTableHandler; } }
      public ContactImportantDatesTableHandler ContactImportantDatesTableHandler { get { return this.contactImportantDatesTableHandler; } }
      public ProjectTeamRolesTableHandler ProjectTeamRolesTableHandler { get { return this.projectTeamRolesTableHandler; } }
      public ProjectContactsTableHandler ProjectContactsTableHandler { get { return this.projectContactsTableHandler; } }
      public ResourcePoolAndResourceIdAssociationTableHandler ResourcePoolAndResourceIdAssociationTableHandler { get { return this.resourcePoolAndResourceIdAssociationTableHandler; } }
      public ProjectAttachmentsTableHandler ProjectAttachmentsTableHandler { get { return this.projectAttachmentsTableHandler; } }
      public TasksTableHandler TasksTableHandler { get { return this.tasksTableHandler; } }
      public ResourcePoolsTableHandler ResourcePoolsTableHandler { get { return this.resourcePoolsTableHandler; } }
      public ContactDiscussionsTableHandler ContactDiscussionsTableHandler { get { return this.contactDiscussionsTableHandler; } }
      public RecordViewFieldCustomizationsTableHandler RecordViewFieldCustomizationsTableHandler { get { return this.recordViewFieldCustomizationsTableHandler; } }
      public TaskDependenciesTableHandler TaskDependenciesTableHandler { get { return this.taskDependenciesTableHandler; } }
      public TaskWorkResourcesTableHandler TaskWorkResourcesTableHandler { get { return this.taskWorkResourcesTableHandler; } }
      public TaskContactsTableHandler TaskContactsTableHandler { get { return this.taskContactsTableHandler; } }
      public TaskAttachmentsTableHandler TaskAttachmentsTableHandler { get { return this.taskAttachmentsTableHandler; } }
      public FormLayoutsTableHandler FormLayoutsTableHandler { get { return this.formLayoutsTableHandler; } }
      public LabelsTableHandler LabelsTableHandler { get { return this.labelsTableHandler; } }
      public ResultAreaCategoriesTableHandler ResultAreaCategoriesTableHandler { get { return this.resultAreaCategoriesTableHandler; } }
      public ResultAreasTableHandler ResultAreasTableHandler { get { return this.resultAreasTableHandler; } }
      public WishesTableHandler WishesTableHandler { get { return this.wishesTableHandler; } }
      public DreamsTableHandler DreamsTableHandler { get { return this.dreamsTableHandler; } }
      public DreamImpactsTableHandler DreamImpactsTableHandler { get { return this.dreamImpactsTableHandler; } }
      public DreamTeamTableHandler DreamTeamTableHandler { get { return this.dreamTeamTableHandler; } }
      public GoalsTableHandler GoalsTableHandler { get { return this.goalsTableHandler; } }
      public GoalObstaclesTableHandler GoalObstaclesTableHandler { get { return this.goalObstaclesTableHandler; } }
      public GoalResourcesTableHandler GoalResourcesTableHandler { get { return this.goalResourcesTableHandler; } }
      public GoalTeamTableHandler GoalTeamTableHandler { get { return this.goalTeamTableHandler; } }
      public GoalEnvironmentTableHandler GoalEnvironmentTableHandler { get { return this.goalEnvironmentTableHandler; } }
      public GoalStepsTableHandler GoalStepsTableHandler { get { return this.goalStepsTableHandler; } }
      public GoalActionsTableHandler GoalActionsTableHandler { get { return this.goalActionsTableHandler; } }

      #endregion
      }
   }
