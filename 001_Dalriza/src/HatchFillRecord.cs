using System;
using System.Data;
using System.Reflection;
using System.Data.OleDb;
using Dalriza.Record;

/// <summary>
/// Manages the LabelData table in the Achieve Database.
/// </summary>
public partial class HatchFillRecord : RecordBase {
	public HatchFillRecord(PlannerDatabase database) {
		database.TableOf(DataSetBase.RecordType.LabelDataTable).InitializeRecord(this);
	}

	public HatchFillRecord(HatchFillRecord source) {
		source.Database.TableOf(DataSetBase.RecordType.LabelDataTable).DuplicateRecord(source, this);
	}

	public HatchFillRecord(DataRow row) : base(row) {
	}

	[FieldMapping("LabelDataId"), PropertyMapping("LabelDataId")]
	public virtual Guid LabelDataId {
		get {
			object obj = this[0];
			return (obj is DBNull ? Guid.Empty : (Guid)obj);
		}
		set { this[0] = value; }
	}

	/// <summary>
	/// Gets a record from the LabelData table of the specified database by primary key.
	/// </summary>
	/// <param name="database">The Achieve database object.</param>
	/// <param name="labelDataId">A globally unique identifier (16-byte GUID) that identifies the record. (primary key)</param>		
	/// <returns>The LabelData with the specified primary key, if it exists</returns>
	public static LabelStyle FindById(DataSetBase database, Guid labelDataId) {
		return (LabelStyle)database.TableOf(DataSetBase.RecordType.LabelDataTable)[labelDataId];
	}
	
	/// <summary>
	/// Gets an array of LabelData objects based on the specified criteria from the Achieve database.
	/// </summary>
	/// <param name="database">The Achieve database object.</param>
	/// <param name="selectCriteria">The object containing the record selection criteria.</param>		
	/// <returns>An array of LabelData objects.</returns>
	public static LabelStyle[] SelectByCriteria(DataSetBase database, RecordSelectCriteria selectCriteria) {
		DataSetBase.DataTableHandler dbTable = database.TableOf(DataSetBase.RecordType.LabelDataTable);
		return (LabelStyle[]) dbTable.Select(selectCriteria).ToArray(typeof(LabelStyle));
	}
	
	/// <summary>
	/// Gets the PropertyInfo for the specified property name of the LabelData object.
	/// </summary>
	/// <param name="propertyName">The property name to retrieve the PropertyInfo for.</param>
	/// <returns>The PropertyInfo.</returns>
	public override PropertyInfo GetProperty(string propertyName) {
		PlannerDatabase database = this.Database;
		return database.TableOf(DataSetBase.RecordType.LabelDataTable).GetPropertyInfo(propertyName);
	}
	
	/// <summary>
	/// Gets the PropertyInfo for the specified property names of the LabelData object.
	/// </summary>
	/// <param name="propertyName">The property names to retrieve the PropertyInfo for.</param>
	/// <returns>The PropertyInfo.</returns>
	public override PropertyInfo[] GetProperties(params string[] propertyName) {
		PlannerDatabase database = this.Database;
		return database.TableOf(DataSetBase.RecordType.LabelDataTable).GetPropertyInfo(propertyName);
	}

	/// <summary>
	/// Gets the value of the LabelDataId property from the specified DataRow.
	/// </summary>
	/// <param name="row">The DataRow to retrieve the value from.</param>
	/// <returns>The LabelDataId.</returns>
	public static object ReadColumnValue(DataRow row) {
		object obj = row["LABELDATAI"];
		return (obj is DBNull ? null : obj);
	}
	
	/// <summary>
	/// Gets the value of the LabelDataId property from the specified DataRow for the specified DataRowVersion.
	/// </summary>
	/// <param name="row">The DataRow to retrieve the value from.</param>
	/// <param name="version">The DataRowVersion the retrieve the value from.</param>
	/// <returns>The LabelDataId.</returns>
	public static object ReadColumnValueVersion(DataRow row, DataRowVersion version) {
		object obj = row["LABELDATAI", version];
		return (obj is DBNull ? null : obj);
	}
	#region Customer Code Start
	
	/// <summary>
	/// Performs a validation of the Database based on the foreign keys requirements and marks as 
	/// inconsistent if it needs to be synchronized.
	/// </summary>                                                                       
	public override void PerformMergeConsistencyCheck() {
		base.PerformMergeConsistencyCheck ();
	}
	#endregion

	/// <summary>
	/// Called by Database initialization to initialize the database table relationship to the DataSet table.
	/// </summary>
	protected override void InitializeDatabaseTable() {
		DataSet dataSet = DataSet;
		if (dataSet != null) {
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.LabelDataTable));
			}
		}
	}
	
	/// <summary>
	/// Gets the value for the 'LabelDataId' RecordID in a Record.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get{ return LabelDataId; }
		set { LabelDataId = (Guid)value; }
	}
	
	/// <summary>
	/// Gets the value for the 'ColorName' property.
	/// </summary>
	/// <remarks>
	/// This property is used to reference a single ColorName in the Database.
	/// </remarks>
	[FieldMapping("ColorName"), PropertyMapping("ColorName")]
	public virtual string ColorName {
		get {
			object obj = this[1];
			return (obj is DBNull ? string.Empty : (string)obj);
		}
		set { this[1] = value; }
	}
	
	
	/// <summary>
	/// Gets the value for the 'IsHatch' property.
	/// </summary>
	/// <remarks>
	/// This property is used to reference a single IsHatch in the Database.
	/// </remarks>
	[PropertyMapping("IsHatch"), FieldMapping("IsHatch")]
	public virtual bool IsHatch {
		get {
			object obj = this[2];
			return (obj is DBNull ? false : (bool)obj);
		}
		set { this[2] = value; }
	}
	
	
	/// <summary>
	/// Gets the value for the 'BackColorName' property.
	/// </summary>
	/// <remarks>
	/// This property is used to reference a single BackColorName in the Database.
	/// </remarks>
	[FieldMapping("BackColorName"), PropertyMapping("BackColorName")]
	public virtual string BackColorName {
		get {
			object obj = this[3];
			return (obj is DBNull ? string.Empty : (string)obj);
		}
		set { this[3] = value; }
	}
	
	
	/// <summary>
	/// Gets the value for the 'HatchStyleText' property.
	/// </summary>
	/// <remarks>
	/// This property is used to reference a single HatchStyleText in the Database.
	/// </remarks>
	[FieldMapping("HatchStyleText"), PropertyMapping("HatchStyleText")]
	public virtual string HatchStyleText {
		get {
			object obj = this[4];
			return (obj is DBNull ? string.Empty : (string)obj);
		}
		set { this[4] = value; }
	}
	
	public class HatchFillSentinel {
	}
	
	/// <summary>
	/// Gets an integer that represents the type of record that this class manages.
	/// </summary>
	public override int RecordType {
		get{ return 59; }
	}

	/// <summary>
	/// Gets an integer that represents the type of record that this class manages.
	/// </summary>
	public static new int IsDetailsEnabled() {
		return 59;
	}
	
	/// <summary>
	/// The LabelData Collection that contains this object
	/// </summary>
	public virtual HatchFillCollection Collection {
		get{ return (HatchFillCollection)ParentCollection; }
		set{ ParentCollection = value; }
	}
	
	/// <summary>
	/// The Database that contains this object
	/// </summary>
	public virtual PlannerDatabase Database {
		get{ return (PlannerDatabase)DatabaseBase; }
	}
	
}
