using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

public abstract partial class DataSetBase : BaseDataStore
   {
   #region initialization methods for adding tables

   protected void AddTable01()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354)"));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 1);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u001F4.(#\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0013>"), typeof(long));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0019/).57\u000C3?-\u0014;7?"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001B665-\u00085-\u001C36.?(34="), typeof(bool));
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

      DataColumn[] keys = new DataColumn[1];
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u001F4.(#\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   protected void AddTable02()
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

      tColumn = new DataColumn(StringDecoder.DecodeString("\u000C3)386?\n5)3.354"), typeof(int));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0016;8?6"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u001E?)9(3*.354"), typeof(string));
      tTable.Columns.Add(tColumn);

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

      tColumn = new DataColumn(StringDecoder.DecodeString("(:<:Z,:ft:+4-Ra46Y6I;0"), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u001F4.(#\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   protected void AddTable03()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u001B9.3,?\t#49\u0013\u001E\u0017;**34="));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 2);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(Guid));
      tTable.Columns.Add(tColumn);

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

   protected void AddTable04()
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

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0015(>?("), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u00137;=?\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   protected void AddTable05()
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

      tColumn = new DataColumn(StringDecoder.DecodeString("\u00165=39;6\u0015*?(;.5("), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u0019/).57\u001E;.;"), typeof(string));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString(""), typeof(int));
      tColumn.DefaultValue = 0;
      tTable.Columns.Add(tColumn);

      DataColumn[] keys = new DataColumn[1];
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u001C36.?(\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   protected void AddTable06()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-)"));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-\u001F4.(#\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

      tColumn = new DataColumn(StringDecoder.DecodeString("\u000C3?-\u0013>"), typeof(long));
      tTable.Columns.Add(tColumn);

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
      keys[0] = tTable.Columns[StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-\u001F4.(#\u0013>")];
      tTable.PrimaryKey = keys;

      this.DataSet.Tables.Add(tTable);
      }

   protected void AddTable07()
      {
      DataTable tTable = new DataTable(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019;.?=5(#\u0019/).573 ;.354)"));
      tTable.ExtendedProperties.Add(StringDecoder.DecodeString("\u000E;86?\u000C?()354"), 0);

      DataColumn tColumn = new DataColumn(StringDecoder.DecodeString("\u001F4.(#\u0013>"), typeof(Guid));
      tTable.Columns.Add(tColumn);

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

   protected void CopyRowValues(DataRow copyFromRow, DataRow copyToRow, string keyFieldName, bool includeKeyField)
      {
      foreach (DataColumn c in copyFromRow.Table.Columns)
         {
         if (copyToRow.Table.Columns.Contains(c.ColumnName))
            if (includeKeyField || c.ColumnName != keyFieldName)
               copyToRow[c.ColumnName] = copyFromRow[c.ColumnName];
         }
      }

   #endregion

   #region AssignAutoIncrementSeeds

   protected void AssignAutoIncrementSeeds()
      {
      foreach (DataTable t in this.DataSet.Tables)
         {
         foreach (DataColumn c in t.PrimaryKey)
            if (c.AutoIncrement)
               {
               int lowestValue = this.GetNextIdentity(t, c);
               c.AutoIncrementSeed = lowestValue;
               c.AutoIncrementStep = 1;
               }
         }
      }

   protected int GetNextIdentity(DataTable t, DataColumn c)
      {
      int value = 0;

      foreach (DataRow r in t.Rows)
         value = Math.Max(value, (int)r[c]);

      return value + 1;
      }

   #endregion

   protected virtual void InitializeVersion()
      {
      this.DataSet.ExtendedProperties.Add(StringDecoder.DecodeString("\u001E;.;8;)?\u000C?()354"), 82);
      this.DataSet.ExtendedProperties.Add(StringDecoder.DecodeString("\u0017;05(\u001E;.;8;)?\u000C?()354"), this.Version);
      }

   protected virtual void SetDataSet(DataSet d)
      {
      this.MainDataSet = d;
      this.DataSet.DataSetName = StringDecoder.DecodeString("\u001B923?,?\u001E\u0018");
      this.DataSet.ExtendedProperties.Remove(StringDecoder.DecodeString("\u001E;.;8;)?"));
      this.DataSet.ExtendedProperties.Add(StringDecoder.DecodeString("\u001E;.;8;)?"), this);
      this.AssignAutoIncrementSeeds();
      this.Data.RefreshAll(this);
      }

   protected virtual void LoadExtendedProperties(DataSet d)
      {
      foreach (object key in d.ExtendedProperties.Keys)
         if (!key.Equals(StringDecoder.DecodeString("\u001E;.;8;)?\u000C?()354"))
               && !key.Equals(StringDecoder.DecodeString("\u0017;05(\u001E;.;8;)?\u000C?()354"))
               && !key.Equals(StringDecoder.DecodeString("\u001E;.;8;)?")))
            this.DataSet.ExtendedProperties[key] = d.ExtendedProperties[key];
      }

   protected virtual void PreDataSetLoad(DataSet d, int prevVer, int currVer, int currBuildNo, int prevBuildNo)
      {
      }
   protected virtual void PostDataSetLoad(int prevVer, int currVer, int currBuildNo, int prevBuildNo)
      {
      }

   #region properties

   /// <summary>
   /// The underlying System.Data.DataSet.
   /// </summary>
   public System.Data.DataSet DataSet
      {
      get { return this.MainDataSet; }
      }

   public bool IsActive
      {
      get { return this.Active; }
      }

   /// <summary>
   /// Set of table handlers built around the DataSet.
   /// </summary>
   public TableCollection Data
      {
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
         this.SchemaVersion = value;
         this.DataSet.ExtendedProperties[StringDecoder.DecodeString("\u0017;05(\u001E;.;8;)?\u000C?()354")] = this.Version;
         }
      }

   #endregion

   public partial class TableCollection
      {
      public event EventHandler DataChanged;

      // Private members
      private DataSetBase owner;
      private ArrayList handlers;

      // Constructor
      public TableCollection(DataSetBase d)
         {
         this.handlers = new ArrayList();
         this.owner = d;

         this.handler01 = new TableHandler01(this.owner);
         this.handlers.Add(this.handler01);

         this.handler02 = new TableHandler02(this.owner);
         this.handlers.Add(this.handler02);

         this.handler03 = new TableHandler03(this.owner);
         this.handlers.Add(this.handler03);

         this.handler04 = new TableHandler04(this.owner);
         this.handlers.Add(this.handler04);

         this.handler05 = new TableHandler05(this.owner);
         this.handlers.Add(this.handler05);

         this.handler06 = new TableHandler06(this.owner);
         this.handlers.Add(this.handler06);

         this.handler07 = new TableHandler07(this.owner);
         this.handlers.Add(this.handler07);

         this.handler08 = new TableHandler08(this.owner);
         this.handlers.Add(this.handler08);

         this.handler09 = new TableHandler09(this.owner);
         this.handlers.Add(this.handler09);

         this.handler10 = new TableHandler10(this.owner);
         this.handlers.Add(this.handler10);

         this.handler11 = new TableHandler11(this.owner);
         this.handlers.Add(this.handler11);

         this.handler12 = new TableHandler12(this.owner);
         this.handlers.Add(this.handler12);

         this.handler13 = new TableHandler13(this.owner);
         this.handlers.Add(this.handler13);

         this.handler14 = new TableHandler14(this.owner);
         this.handlers.Add(this.handler14);

         this.handler15 = new TableHandler15(this.owner);
         this.handlers.Add(this.handler15);

         this.handler16 = new TableHandler16(this.owner);
         this.handlers.Add(this.handler16);

         this.handler17 = new TableHandler17(this.owner);
         this.handlers.Add(this.handler17);

         this.handler18 = new TableHandler18(this.owner);
         this.handlers.Add(this.handler18);

         this.handler19 = new TableHandler19(this.owner);
         this.handlers.Add(this.handler19);

         this.handler20 = new TableHandler20(this.owner);
         this.handlers.Add(this.handler20);

         this.handler21 = new TableHandler21(this.owner);
         this.handlers.Add(this.handler21);

         this.handler22 = new TableHandler22(this.owner);
         this.handlers.Add(this.handler22);

         this.handler23 = new TableHandler23(this.owner);
         this.handlers.Add(this.handler23);

         this.handler24 = new TableHandler24(this.owner);
         this.handlers.Add(this.handler24);

         this.handler25 = new TableHandler25(this.owner);
         this.handlers.Add(this.handler25);

         this.handler26 = new TableHandler26(this.owner);
         this.handlers.Add(this.handler26);

         this.handler27 = new TableHandler27(this.owner);
         this.handlers.Add(this.handler27);

         this.handler28 = new TableHandler28(this.owner);
         this.handlers.Add(this.handler28);

         this.handler29 = new TableHandler29(this.owner);
         this.handlers.Add(this.handler29);

         this.handler30 = new TableHandler30(this.owner);
         this.handlers.Add(this.handler30);

         this.handler31 = new TableHandler31(this.owner);
         this.handlers.Add(this.handler31);

         this.handler32 = new TableHandler32(this.owner);
         this.handlers.Add(this.handler32);

         this.handler33 = new TableHandler33(this.owner);
         this.handlers.Add(this.handler33);

         this.handler34 = new TableHandler34(this.owner);
         this.handlers.Add(this.handler34);

         this.handler35 = new TableHandler35(this.owner);
         this.handlers.Add(this.handler35);

         this.handler36 = new TableHandler36(this.owner);
         this.handlers.Add(this.handler36);

         this.handler37 = new TableHandler37(this.owner);
         this.handlers.Add(this.handler37);

         this.handler38 = new TableHandler38(this.owner);
         this.handlers.Add(this.handler38);

         this.handler39 = new TableHandler39(this.owner);
         this.handlers.Add(this.handler39);

         this.handler40 = new TableHandler40(this.owner);
         this.handlers.Add(this.handler40);

         this.syTable = new SyTable(this.owner);
         this.handlers.Add(this.syTable);

         this.szTable = new SzTable(this.owner);
         this.handlers.Add(this.szTable);

         this.taTable = new TaTable(this.owner);
         this.handlers.Add(this.taTable);

         this.handler44 = new TableHandler44(this.owner);
         this.handlers.Add(this.handler44);

         this.handler45 = new TableHandler45(this.owner);
         this.handlers.Add(this.handler45);

         this.handler46 = new TableHandler46(this.owner);
         this.handlers.Add(this.handler46);

         this.handler47 = new TableHandler47(this.owner);
         this.handlers.Add(this.handler47);

         this.handler48 = new TableHandler48(this.owner);
         this.handlers.Add(this.handler48);

         this.handler49 = new TableHandler49(this.owner);
         this.handlers.Add(this.handler49);

         this.handler50 = new TableHandler50(this.owner);
         this.handlers.Add(this.handler50);

         this.handler51 = new TableHandler51(this.owner);
         this.handlers.Add(this.handler51);

         this.handler52 = new TableHandler52(this.owner);
         this.handlers.Add(this.handler52);

         this.handler53 = new TableHandler53(this.owner);
         this.handlers.Add(this.handler53);

         this.handler54 = new TableHandler54(this.owner);
         this.handlers.Add(this.handler54);

         this.handler55 = new TableHandler55(this.owner);
         this.handlers.Add(this.handler55);

         this.handler56 = new TableHandler56(this.owner);
         this.handlers.Add(this.handler56);

         this.handler57 = new TableHandler57(this.owner);
         this.handlers.Add(this.handler57);

         this.handler58 = new TableHandler58(this.owner);
         this.handlers.Add(this.handler58);

         this.handler59 = new TableHandler59(this.owner);
         this.handlers.Add(this.handler59);

         this.handler60 = new TableHandler60(this.owner);
         this.handlers.Add(this.handler60);

         this.handler61 = new TableHandler61(this.owner);
         this.handlers.Add(this.handler61);

         this.handler62 = new TableHandler62(this.owner);
         this.handlers.Add(this.handler62);

         this.handler63 = new TableHandler63(this.owner);
         this.handlers.Add(this.handler63);

         this.handler64 = new TableHandler64(this.owner);
         this.handlers.Add(this.handler64);

         this.handler65 = new TableHandler65(this.owner);
         this.handlers.Add(this.handler65);

         this.handler66 = new TableHandler66(this.owner);
         this.handlers.Add(this.handler66);

         this.handler67 = new TableHandler67(this.owner);
         this.handlers.Add(this.handler67);

         this.handler68 = new TableHandler68(this.owner);
         this.handlers.Add(this.handler68);

         this.handler69 = new TableHandler69(this.owner);
         this.handlers.Add(this.handler69);

         this.handler70 = new TableHandler70(this.owner);
         this.handlers.Add(this.handler70);

         this.handler71 = new TableHandler71(this.owner);
         this.handlers.Add(this.handler71);

         this.handler72 = new TableHandler72(this.owner);
         this.handlers.Add(this.handler72);

         this.handler73 = new TableHandler73(this.owner);
         this.handlers.Add(this.handler73);

         this.handler74 = new TableHandler74(this.owner);
         this.handlers.Add(this.handler74);
         }

      #region public Member functions

      /// <summary>
      /// Hooks up master-detail relationships for all tables.
      /// </summary>
      public void HookAllTables()
         {
         foreach (IDataTableHandler t in this.handlers)
            {
            t.HookMasterTables();
            t.HookDetailTables();
            t.DataChanged += new EventHandler(this.HandleDataChanged);
            }
         }

      public void MergeAll(TableCollection data, ArrayList saveOrder)
         {
         foreach (IDataTableHandler d in this.handlers)
            d.Merge(data, saveOrder);
         }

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
         get { return this.owner.DataSet.Tables[tableName]; }
         }

      /// <summary>
      /// Returns the corresponding table handler for an index number.
      /// </summary>
      /// <param name="i"></param>
      /// <returns></returns>
      public IDataTableHandler GetHandler(int i)
         {
         return (IDataTableHandler)this.handlers[i];
         }

      /// <summary>
      /// Returns the corresponding table handler for a name.
      /// </summary>
      /// <param name="n"></param>
      /// <returns></returns>
      public IDataTableHandler FindByName(string n)
         {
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
         foreach (IDataTableHandler d in this.handlers)
            if (d.TableId == g)
               return d;
         return null;
         }

      public void RefreshAll(DataSetBase a)
         {
         foreach (IDataTableHandler t in this.handlers)
            t.RefreshDatabase(a);
         }

      #endregion

      #region events

      protected void HandleDataChanged(object o, EventArgs e)
         {
         this.OnDataChanged(e);
         }

      protected void OnDataChanged(EventArgs e)
         {
         if (this.DataChanged != null)
            this.DataChanged(this, e);
         }

      #endregion

      #region property definitions

      public TableHandler01 Handler01 { get { return this.handler01; } }
      public TableHandler02 Handler02 { get { return this.handler02; } }
      public TableHandler03 Handler03 { get { return this.handler03; } }
      public TableHandler04 Handler04 { get { return this.handler04; } }
      public TableHandler05 Handler05 { get { return this.handler05; } }
      public TableHandler06 Handler06 { get { return this.handler06; } }
      public TableHandler07 Handler07 { get { return this.handler07; } }
      public TableHandler08 Handler08 { get { return this.handler08; } }
      public TableHandler09 Handler09 { get { return this.handler09; } }
      public TableHandler10 Handler10 { get { return this.handler10; } }
      public TableHandler18 Handler18 { get { return this.handler18; } }
      public TableHandler11 Handler11 { get { return this.handler11; } }
      public TableHandler12 Handler12 { get { return this.handler12; } }
      public TableHandler52 Handler52 { get { return this.handler52; } }
      public TableHandler19 Handler19 { get { return this.handler19; } }
      public TableHandler17 Handler17 { get { return this.handler17; } }
      public TableHandler53 Handler53 { get { return this.handler53; } }
      public TableHandler13 Handler13 { get { return this.handler13; } }
      public TableHandler14 Handler14 { get { return this.handler14; } }
      public TableHandler20 Handler20 { get { return this.handler20; } }
      public TableHandler15 Handler15 { get { return this.handler15; } }
      public TableHandler21 Handler21 { get { return this.handler21; } }
      public TableHandler16 Handler16 { get { return this.handler16; } }
      public TableHandler54 Handler54 { get { return this.handler54; } }
      public TableHandler69 Handler69 { get { return this.handler69; } }
      public TableHandler22 Handler22 { get { return this.handler22; } }
      public TableHandler23 Handler23 { get { return this.handler23; } }
      public TableHandler24 Handler24 { get { return this.handler24; } }
      public TableHandler25 Handler25 { get { return this.handler25; } }
      public TableHandler26 Handler26 { get { return this.handler26; } }
      public TableHandler27 Handler27 { get { return this.handler27; } }
      public TableHandler28 Handler28 { get { return this.handler28; } }
      public TableHandler29 Handler29 { get { return this.handler29; } }
      public TableHandler30 Handler30 { get { return this.handler30; } }
      public TableHandler31 Handler31 { get { return this.handler31; } }
      public TableHandler32 Handler32 { get { return this.handler32; } }
      public TableHandler33 Handler33 { get { return this.handler33; } }
      public TableHandler34 Handler34 { get { return this.handler34; } }
      public TableHandler35 Handler35 { get { return this.handler35; } }
      public TableHandler36 Handler36 { get { return this.handler36; } }
      public TableHandler37 Handler37 { get { return this.handler37; } }
      public TableHandler38 Handler38 { get { return this.handler38; } }
      public TableHandler39 Handler39 { get { return this.handler39; } }
      public TableHandler40 Handler40 { get { return this.handler40; } }

      #endregion
      }
   }
