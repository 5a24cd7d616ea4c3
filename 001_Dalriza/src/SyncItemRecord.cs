/*
 * Wraps one row of the sync items table as a typed record. Each property reads or writes a fixed
 * column slot (1 to 10) and turns DBNull into a default value on read: None, Guid.Empty, an empty
 * string, 0 or false. Some setters turn a default back into DBNull. The two enum columns are
 * stored as ints, and each has an int view and a text view that share the same slot. Static
 * lookups and the property-info methods go through the database's SyncItemsTable. Static helpers
 * register the class once, write trace lines, raise a refresh event and show message boxes.
 */
using System;
using System.Data;
using System.Reflection;
using Dalriza.Achieve.Sync;
using Dalriza.Record;

public partial class SyncItemRecord : RecordBase
{
    #region Constant Values
    /// <summary>The Id value of this Record Type used for serialization and identification</summary>
    public static new int IsDetailsEnabled() { return 64; }

    #endregion

    #region Lookup methods

    /// <summary>
    /// The boxed Guid indexes the sync items table, and the result is cast directly, so an entry
    /// that is not a SyncItemRecord throws InvalidCastException.
    /// </summary>
    public static SyncItemRecord FindByGuid( DataSetBase database, Guid id )
    {
        return (SyncItemRecord) database.TableOf( DataSetBase.RecordType.SyncItemsTable )[ (object) id ];
    }

    /// <summary>
    /// ToArray with typeof(SyncItemRecord) builds a typed array, which is why the cast to
    /// SyncItemRecord[] holds.
    /// </summary>
    public static SyncItemRecord[] FindByCriteria( DataSetBase database, RecordSelectCriteria criteria )
    {
        return (SyncItemRecord[]) database.TableOf( DataSetBase.RecordType.SyncItemsTable ).Select( criteria ).ToArray( typeof( SyncItemRecord ) );
    }

    /// <summary>
    /// Works only once the record is attached to a database, because the table is reached through
    /// this.Database.
    /// </summary>
    public override PropertyInfo GetProperty( string name )
    {
        PlannerDatabase database = this.Database;
        return ((DataSetBase) database).TableOf( DataSetBase.RecordType.SyncItemsTable ).GetPropertyInfo( name );
    }

    /// <summary>
    /// Same lookup as GetProperty, but for several names at once passed as params.
    /// </summary>
    public override PropertyInfo[] GetProperties( params string[] names )
    {
        PlannerDatabase database = this.Database;
        return ((DataSetBase) database).TableOf( DataSetBase.RecordType.SyncItemsTable ).GetPropertyInfo( names );
    }

    /// <summary>
    /// Reads one column from a raw DataRow by a decoded column name, without building a record;
    /// DBNull comes back as null so callers can test for null.
    /// </summary>
    public static object GetRowValue( DataRow row )
    {
        object value = row[ StringDecoder.DecodeString( "\t#49\u0013.?7\u0013>" ) ];
        if( value is System.DBNull )
            return null;
        return value;
    }

    /// <summary>
    /// Like GetRowValue, but reads the given row version, for example Original as well as Current,
    /// so a value can be compared before and after an edit.
    /// </summary>
    public static object GetRowValueByVersion( DataRow row, DataRowVersion version )
    {
        object value = row[ StringDecoder.DecodeString( "\t#49\u0013.?7\u0013>" ), version ];
        if( value is System.DBNull )
            return null;
        return value;
    }

    /// <summary>
    /// Adds no checks of its own and only runs the base class checks.
    /// </summary>
    public override void PerformMergeConsistencyCheck()
    {
        base.PerformMergeConsistencyCheck();
    }

    #endregion

    #region Spotlight fields
    //
    // Spotlight fields
    //

	protected override void InitializeDatabaseTable()
	{	
        // With no DataSet, or no PlannerDatabase stored under the decoded key in its
        // ExtendedProperties, the record's table is left unset.
        DataSet dataSet = this.DataSet;
        if( dataSet != null )
        {
            PlannerDatabase activeDatabase = (PlannerDatabase) dataSet.ExtendedProperties[ StringDecoder.DecodeString( "\u001E;.;8;)?" ) ];
            if( activeDatabase != null )
                this.SetDatabaseTable( (RecordTable) ((DataSetBase) activeDatabase).TableOf( DataSetBase.RecordType.SyncItemsTable ) );
        }
	}

	#endregion


	#region RecordId implementation
	
	/// <summary>
	/// The generic RecordId maps onto SyncItemId; the setter unboxes to Guid, so a null or non-Guid
	/// value throws.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get	{ return this.SyncItemId; }
		set	{ this.SyncItemId = (System.Guid)value; }
	}
	#endregion


	#region Field Properties
	
	[FieldMapping("SyncItemType")]
	public virtual Dalriza.Achieve.Sync.SyncItemType SyncItemType
	{
		get
		{
			// Slot 1 holds the enum as an int; DBNull reads as SyncItemType.None.
			object value = this[ 1 ];
			if( value is System.DBNull )
				return Dalriza.Achieve.Sync.SyncItemType.None;
			else
				return (Dalriza.Achieve.Sync.SyncItemType) ((int) value);
		}
		set
		{   
            this[ 1 ] = (int) value; 
		}

	}
	
	/// <summary>
	/// Int view of slot 1: setting 3 stores (SyncItemType)3, which is written back as 3.
	/// </summary>
	[PropertyMapping("SyncItemType")]
	public virtual int SyncItemTypeAsint
	{
		get{ return (int) this.SyncItemType; }
		set{ this.SyncItemType = (Dalriza.Achieve.Sync.SyncItemType) ((int) value); }
	}
	
	/// <summary>
	/// Both conversions go through EnumNames, so the text form is whatever EnumNames maps the value
	/// to.
	/// </summary>
	public static string SyncItemTypeToText( Dalriza.Achieve.Sync.SyncItemType value ) { return EnumNames.ToString( (Enum) value ); }
	public static Dalriza.Achieve.Sync.SyncItemType ParseSyncItemType( string value ) { return (Dalriza.Achieve.Sync.SyncItemType) EnumNames.GetValue( typeof( Dalriza.Achieve.Sync.SyncItemType ), value ); }
	
	/// <summary>
	/// Setting the text parses it and writes through SyncItemType, so this view, the int view and
	/// the enum property all change slot 1.
	/// </summary>
	[FieldMapping("SyncItemTypeText")]
	[RecurringCalendarEvent("SyncItemTypeText")]
	public virtual string SyncItemTypeText
	{
		get{ return SyncItemTypeToText( this.SyncItemType ); }
		set{ this.SyncItemType = ParseSyncItemType( value ); }
	}
	
	[PropertyMapping("InternalItemId")]
	[FieldMapping("InternalItemId")]
	public virtual Guid InternalItemId
	{
		get
        {
			// Guid.Empty and DBNull stand for each other: writing Empty stores DBNull, and reading
			// DBNull gives Empty.
			object value = this[ 2 ];
			if( value is System.DBNull )
				return Guid.Empty;
			else
				return (Guid) value;
		}
   		set
        {
            if( Guid.Empty.Equals( value ) )
                this[ 2 ] = System.DBNull.Value;
            else
			    this[ 2 ] = value; 
		}

	}
	
	
	[FieldMapping("InternalItemTableId")]
	[PropertyMapping("InternalItemTableId")]
	public virtual Guid InternalItemTableId
	{
		get
        {
			// Slot 3 follows the same Guid.Empty and DBNull mapping as InternalItemId.
			object value = this[ 3 ];
			if( value is System.DBNull )
				return Guid.Empty;
			else
				return (Guid) value;
		}
   		set
        {
            if( Guid.Empty.Equals( value ) )
                this[ 3 ] = System.DBNull.Value;
            else
			    this[ 3 ] = value; 
		}

	}
	
	
	/// <summary>
    /// Identifies the Outlook global appointment id, or Exchange Web Services item id.
    /// </summary>
	[FieldMapping("ExternalItemId")]
	[PropertyMapping("ExternalItemId")]
	public virtual string ExternalItemId
	{
		get
        {
			// DBNull reads as an empty string; the setter stores the given value unchanged.
			object value = this[ 4 ];
			if( value is System.DBNull )
				return string.Empty;
			else
				return (string) value;
		}
   		set
        {
			this[ 4 ] = value; 
		}

	}
	
	
	/// <summary>
    /// Identifies where the External item is to be located if copied into Outlook.
    /// </summary>
	[FieldMapping("ExternalItemLocation")]
	[PropertyMapping("ExternalItemLocation")]
	public virtual int ExternalItemLocation
	{
		get
        {
			// DBNull reads as 0, so an unset location and location 0 look the same.
			object value = this[ 5 ];
			if( value is System.DBNull )
				return (int) 0;
			else
				return (int) value;
		}
   		set
        {
			this[ 5 ] = value; 
		}

	}
	
	
	[FieldMapping("SyncDirection")]
	public virtual Dalriza.Achieve.Sync.SyncDirection SyncDirection
	{
		get
		{
			// Slot 6 is stored and defaulted the same way as SyncItemType, with None for DBNull.
			object value = this[ 6 ];
			if( value is System.DBNull )
				return Dalriza.Achieve.Sync.SyncDirection.None;
			else
				return (Dalriza.Achieve.Sync.SyncDirection) ((int) value);
		}
		set
		{   
            this[ 6 ] = (int) value; 
		}

	}
	
	/// <summary>
	/// Int view of slot 6, kept in step with SyncDirection.
	/// </summary>
	[PropertyMapping("SyncDirection")]
	public virtual int SyncDirectionAsint
	{
		get{ return (int) this.SyncDirection; }
		set{ this.SyncDirection = (Dalriza.Achieve.Sync.SyncDirection) ((int) value); }
	}
	
	public static string SyncDirectionToText( Dalriza.Achieve.Sync.SyncDirection value ) { return EnumNames.ToString( (Enum) value ); }
	public static Dalriza.Achieve.Sync.SyncDirection ParseSyncDirection( string value ) { return (Dalriza.Achieve.Sync.SyncDirection) EnumNames.GetValue( typeof( Dalriza.Achieve.Sync.SyncDirection ), value ); }
	
	/// <summary>
	/// Parses through EnumNames and writes through SyncDirection, so it shares slot 6.
	/// </summary>
	[FieldMapping("SyncDirectionText")]
	[RecurringCalendarEvent("SyncDirectionText")]
	public virtual string SyncDirectionText
	{
		get{ return SyncDirectionToText( this.SyncDirection ); }
		set{ this.SyncDirection = ParseSyncDirection( value ); }
	}
	
	[FieldMapping("HasLastSyncDate")]
	public virtual bool HasLastSyncDate
	{
		// Tells only whether slot 7 holds a value; the date itself is not exposed here.
		get{ return !( this[ 7 ] is System.DBNull ); }
	}
	
	[FieldMapping("ReadyForSyncCleanup")]
	[PropertyMapping("ReadyForSyncCleanup")]
	public virtual bool ReadyForSyncCleanup
	{
		get
		{
			// DBNull reads as false, so a record is not ready for cleanup until the flag is set.
			object value = this[ 8 ];
			if( value is System.DBNull )
				return false;
			else
				return (bool) value;
		}
   		set
        {
			this[ 8 ] = value; 
		}

	}
	
	[FieldMapping("HasLastExternalItemModificationDate")]
	public virtual bool HasLastExternalItemModificationDate
	{
		// Tells only whether slot 9 holds a value.
		get{ return !( this[ 9 ] is System.DBNull ); }
	}
	
	/// <summary>
    /// .  Constraints: When true, the items referenced by this record will no longer be included in the synchronization process.
    /// </summary>
	[FieldMapping("SkipSynchronization")]
	[PropertyMapping("SkipSynchronization")]
	public virtual bool SkipSynchronization
	{
		get
        {
			// DBNull reads as false, so a record whose flag was never set stays in
			// synchronization.
			object value = this[ 10 ];
			if( value is System.DBNull )
				return false;
			else
				return (bool) value;
		}
   		set
        {
			this[ 10 ] = value; 
		}

	}
	

	#endregion

    /// <summary>
    /// Returns the constant from IsDetailsEnabled (64), not the enum value that RecordTypeId
    /// returns.
    /// </summary>
    public override int RecordType { get { return SyncItemRecord.IsDetailsEnabled(); } }

    #region Associations
    //
    // Associations
    //

    /// <summary>
    /// Returns the collection that owns this record.
    /// </summary>
    public virtual RecordCollection Collection
    {
        get
        {
            // Direct cast, so a parent collection of another type throws InvalidCastException.
            return (RecordCollection) this.ParentCollection;
        }
        set
        {
            this.ParentCollection = value;
        }
    }
    
    /// <summary>
    /// Returns the database that owns this record.
    /// </summary>
    public virtual PlannerDatabase Database
    {
        get
        {
            return (PlannerDatabase) this.DatabaseBase;
        }
    }
    
    #endregion

    #region Program helpers

    /// <summary>
    /// One flag shared by every caller in the process.
    /// </summary>
    private static bool initialized;

    /// <summary>
    /// Registers this class as the record class of the sync items table, once, before any data is
    /// read.
    /// </summary>
    public static void Initialize()
    {
        if (initialized)
            return;
        // The flag is set before registration, so if RegisterRecordClass throws, later calls still
        // return early and do not retry.
        initialized = true;
        DataSetBase.RegisterRecordClass(DataSetBase.RecordType.SyncItemsTable, typeof(SyncItemRecord));
    }

    /// <summary>Writes a step the program has reached to the trace output.</summary>
    public static void LogCheckpoint(string text)
    {
        // The text goes to whatever trace listeners are configured, with no formatting added.
        System.Diagnostics.Trace.WriteLine(text);
    }

    /// <summary>
    /// The record type of the sync items.
    /// </summary>
    public static int RecordTypeId()
    {
        // Gives the enum member's integer value, for use as a recordTypeId in RefreshTools.
        return (int) DataSetBase.RecordType.SyncItemsTable;
    }

    /// <summary>
    /// Raised by RefreshTools with the record type whose tools are to be brought up to date.
    /// </summary>
    public static event EventHandler ToolsRefreshed;

    /// <summary>
    /// The boxed recordTypeId is passed as the sender, and the null check makes a call with no
    /// subscribers do nothing.
    /// </summary>
    public static void RefreshTools(int recordTypeId)
    {
        if (ToolsRefreshed != null)
            ToolsRefreshed(recordTypeId, EventArgs.Empty);
    }

    /// <summary>
    /// Thin wrappers over MessageBox.Show; each returns the DialogResult for the button the user
    /// chose.
    /// </summary>
    public static System.Windows.Forms.DialogResult ShowMessage(string text)
    {
        return System.Windows.Forms.MessageBox.Show(text);
    }

    public static System.Windows.Forms.DialogResult ShowMessage(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
    {
        return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
    }

    public static System.Windows.Forms.DialogResult ShowMessage(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
    {
        return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }

    /// <summary>
    /// This overload takes an owner window, so the box is shown relative to that window.
    /// </summary>
    public static System.Windows.Forms.DialogResult ShowMessage(System.Windows.Forms.IWin32Window owner, string text, string caption, System.Windows.Forms.MessageBoxButtons buttons)
    {
        return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons);
    }

    #endregion

    /// <summary>
    /// A nested class with only an empty parameterless constructor and no state.
    /// </summary>
    public class SyncItemPlaceholder
    {
        public SyncItemPlaceholder()
        {
        }
    }
}
