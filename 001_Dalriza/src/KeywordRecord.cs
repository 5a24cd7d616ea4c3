using System;
using System.Data;
using System.Reflection;
using System.Data.OleDb;
using Dalriza.Record;

/// <summary>
/// Manages the Keyword table in the Achieve Database.
/// </summary>
public partial class KeywordRecord : RecordBase {
	/// <summary>
	/// Gets a record from the Keyword table of the specified database by primary key.
	/// </summary>
	/// <param name="database">The Achieve database object.</param>
	/// <param name="keywordId">A globally unique identifier (16-byte GUID) that identifies the record. (primary key)</param>		
	/// <returns>The Keyword with the specified primary key, if it exists</returns>
	public static ResourceCollection FindById(DataSetBase database, Guid keywordId) {
		return (ResourceCollection)database.InternalHandler.KeywordHandler.GetByPrimaryKey(keywordId);
	}
	
	/// <summary>
	/// Gets an array of Keyword objects based on the specified criteria from the Achieve database.
	/// </summary>
	/// <param name="database">The Achieve database object.</param>
	/// <param name="selectCriteria">The object containing the record selection criteria.</param>		
	/// <returns>An array of Keyword objects.</returns>
	public static ResourceCollection[] SelectByCriteria(DataSetBase database, RecordSelectCriteria selectCriteria) {
		RecordTable dbTable = database.InternalHandler.KeywordHandler;
		return (ResourceCollection[]) dbTable.Select(selectCriteria);
	}
	
	/// <summary>
	/// Gets the PropertyInfo for the specified property name of the Keyword object.
	/// </summary>
	/// <param name="propertyName">The property name to retrieve the PropertyInfo for.</param>
	/// <returns>The PropertyInfo.</returns>
	public override PropertyInfo GetProperty(string propertyName) {
		PlannerDatabase database = this.Database;
		return database.InternalHandler.KeywordHandler.GetProperty(propertyName);
	}
	
	/// <summary>
	/// Gets the PropertyInfo for the specified property names of the Keyword object.
	/// </summary>
	/// <param name="propertyName">The property names to retrieve the PropertyInfo for.</param>
	/// <returns>The PropertyInfo.</returns>
	public override PropertyInfo[] GetProperties(params string[] propertyName) {
		PlannerDatabase database = this.Database;
		return database.InternalHandler.KeywordHandler.GetProperties(propertyName);
	}

	/// <summary>
	/// Gets the value of the KeywordId property from the specified DataRow.
	/// </summary>
	/// <param name="row">The DataRow to retrieve the value from.</param>
	/// <returns>The KeywordId.</returns>
	public static object ReadColumnValue(DataRow row) {
		object obj = row[StringDecoder.DecodeString("\u0011?#-5(>\u0013>")];
		return (obj is DBNull ? null : obj);
	}
	
	/// <summary>
	/// Gets the value of the KeywordId property from the specified DataRow for the specified DataRowVersion.
	/// </summary>
	/// <param name="row">The DataRow to retrieve the value from.</param>
	/// <param name="version">The DataRowVersion the retrieve the value from.</param>
	/// <returns>The KeywordId.</returns>
	public static object ReadColumnValueVersion(DataRow row, DataRowVersion version) {
		object obj = row[StringDecoder.DecodeString("\u0011?#-5(>\u0013>"), version];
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
				SetDatabaseTable(database.InternalHandler.KeywordHandler);
			}
		}
	}
	
	/// <summary>
	/// Gets the value for the 'KeywordId' RecordID in a Record.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get{ return KeywordId; }
		set { KeywordId = (Guid)value; }
	}
	
	/// <summary>
	/// Gets the value for the 'Name' property.
	/// </summary>
	/// <remarks>
	/// This property is used to reference a single Name in the Database.
	/// </remarks>
	[FieldMapping("Name"), PropertyMapping("Name")]
	public virtual string Name {
		get {
			object obj = this[1];
			return (obj is DBNull ? string.Empty : (string)obj);
		}
		set { this[1] = value; }
	}
	
	public class KeywordSentinel {
	}
	
	/// <summary>
	/// Gets an integer that represents the type of record that this class manages.
	/// </summary>
	public override int RecordType {
		get{ return 69; }
	}

	/// <summary>
	/// Gets an integer that represents the type of record that this class manages.
	/// </summary>
	public static new int IsDetailsEnabled() {
		return 69;
	}
	
	/// <summary>
	/// The Keyword Collection that contains this object
	/// </summary>
	public virtual KeywordCollection Collection {
		get{ return (KeywordCollection)ParentCollection; }
		set{ ParentCollection = value; }
	}
	
	/// <summary>
	/// The Database that contains this object
	/// </summary>
	public virtual PlannerDatabase Database {
		get{ return (PlannerDatabase)DatabaseBase; }
	}
	
}
