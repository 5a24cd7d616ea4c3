using System;
using System.Data;
using System.Reflection;
using System.Data.OleDb;
using Dalriza.Record;

/// <summary>
/// Manages the Layout table in the Achieve Database.
/// </summary>
public partial class FormLayoutRecord : RecordBase {
	/// <summary>
	/// Gets a record from the Layout table of the specified database by primary key.
	/// </summary>
	/// <param name="database">The Achieve database object.</param>
	/// <param name="layoutId">A globally unique identifier (16-byte GUID) that identifies the record. (primary key)</param>		
	/// <returns>The Layout with the specified primary key, if it exists</returns>
	public static TaskResourceCollection FindById(DataSetBase database, Guid layoutId) {
		return (TaskResourceCollection)database.InternalHandler.LayoutHandler.GetByPrimaryKey(layoutId);
	}
	
	/// <summary>
	/// Gets an array of Layout objects based on the specified criteria from the Achieve database.
	/// </summary>
	/// <param name="database">The Achieve database object.</param>
	/// <param name="selectCriteria">The object containing the record selection criteria.</param>		
	/// <returns>An array of Layout objects.</returns>
	public static TaskResourceCollection[] SelectByCriteria(DataSetBase database, RecordSelectCriteria selectCriteria) {
		RecordTable dbTable = database.InternalHandler.LayoutHandler;
		return (TaskResourceCollection[]) dbTable.Select(selectCriteria);
	}
	
	/// <summary>
	/// Gets the PropertyInfo for the specified property name of the Layout object.
	/// </summary>
	/// <param name="propertyName">The property name to retrieve the PropertyInfo for.</param>
	/// <returns>The PropertyInfo.</returns>
	public override PropertyInfo GetProperty(string propertyName) {
		PlannerDatabase database = this.Database;
		return database.InternalHandler.LayoutHandler.GetProperty(propertyName);
	}
	
	/// <summary>
	/// Gets the PropertyInfo for the specified property names of the Layout object.
	/// </summary>
	/// <param name="propertyName">The property names to retrieve the PropertyInfo for.</param>
	/// <returns>The PropertyInfo.</returns>
	public override PropertyInfo[] GetProperties(params string[] propertyName) {
		PlannerDatabase database = this.Database;
		return database.InternalHandler.LayoutHandler.GetProperties(propertyName);
	}

	/// <summary>
	/// Gets the value of the LayoutId property from the specified DataRow.
	/// </summary>
	/// <param name="row">The DataRow to retrieve the value from.</param>
	/// <returns>The LayoutId.</returns>
	public static object ReadColumnValue(DataRow row) {
		object obj = row[StringDecoder.DecodeString("\u0016;#5/.\u0013>")];
		return (obj is DBNull ? null : obj);
	}
	
	/// <summary>
	/// Gets the value of the LayoutId property from the specified DataRow for the specified DataRowVersion.
	/// </summary>
	/// <param name="row">The DataRow to retrieve the value from.</param>
	/// <param name="version">The DataRowVersion the retrieve the value from.</param>
	/// <returns>The LayoutId.</returns>
	public static object ReadColumnValueVersion(DataRow row, DataRowVersion version) {
		object obj = row[StringDecoder.DecodeString("\u0016;#5/.\u0013>"), version];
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
				SetDatabaseTable(database.InternalHandler.LayoutHandler);
			}
		}
	}
	
	/// <summary>
	/// Gets the value for the 'LayoutId' RecordID in a Record.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get{ return LayoutId; }
		set { LayoutId = (Guid)value; }
	}
	
	/// <summary>
	/// Gets the value for the 'FormId' property.
	/// </summary>
	/// <remarks>
	/// This property is used to reference a single Form in the Database.
	/// </remarks>
	[FieldMapping("FormId"), PropertyMapping("FormId")]
	public virtual int FormId {
		get {
			object obj = this[1];
			return (obj is DBNull ? 0 : (int)obj);
		}
		set { this[1] = value; }
	}
	
	
	/// <summary>
	/// Gets the value for the 'LayoutData' property.
	/// </summary>
	/// <remarks>
	/// This property is used to reference a single LayoutData in the Database.
	/// </remarks>
	[FieldMapping("LayoutData"), PropertyMapping("LayoutData")]
	public virtual string LayoutData {
		get {
			object obj = this[2];
			return (obj is DBNull ? string.Empty : (string)obj);
		}
		set { this[2] = value; }
	}
	
	public class FormLayoutSentinel {
	}
	
	/// <summary>
	/// Gets an integer that represents the type of record that this class manages.
	/// </summary>
	public override int RecordType {
		get{ return 23; }
	}

	/// <summary>
	/// Gets an integer that represents the type of record that this class manages.
	/// </summary>
	public static new int IsDetailsEnabled() {
		return 23;
	}
	
	/// <summary>
	/// The Layout Collection that contains this object
	/// </summary>
	public virtual FormLayoutCollection Collection {
		get{ return (FormLayoutCollection)ParentCollection; }
		set{ ParentCollection = value; }
	}
	
	/// <summary>
	/// The Database that contains this object
	/// </summary>
	public virtual PlannerDatabase Database {
		get{ return (PlannerDatabase)DatabaseBase; }
	}
	
}
