/*
 * Represents one link between a task and a resource, with a numeric Assignment that cannot go
 * below -1 and is read as resource sharing when negative. Resource lookups use the root database's
 * resource table when the database has a parent root and MasterResource otherwise;
 * VerifyResourceExists and TIResourceName share this rule. AssignmentExists lets callers check a
 * task and resource pair before they create or move a link.
 */
using System;
using System.Data;
using Dalriza.Record;

public class ResourceAssignment : TaskAssignment, IComparable {
	public ResourceAssignment(PlannerDatabase database) : base(database) {
	}

	public ResourceAssignment(ResourceAssignment source) : base(source) {
	}

	public ResourceAssignment(DataRow row) : base(row) {
	}

	/// <summary>
	/// True when at least one row in the task-resource table has both the given task id and the
	/// given resource id.
	/// </summary>
	public static bool AssignmentExists(PlannerDatabase database, object taskId, object resourceId) {
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), RecordFilterOperator.Equal, taskId);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), RecordFilterOperator.Equal, resourceId);
		return database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).Select(criteria).Count > 0;
	}

	/// <summary>
	/// Orders by AssociationId; a null argument or one that is not a ResourceAssignment throws,
	/// since the cast and the member access are unchecked.
	/// </summary>
	public int CompareTo(object obj) {
		ResourceAssignment other = (ResourceAssignment)obj;
		return this.AssociationId.CompareTo(other.AssociationId);
	}

	public virtual bool SupportsResourceSharing() {
		// Because the Assignment setter stops at -1, a stored -1 is the only negative value that
		// can come through that setter.
		return this.Assignment < 0;
	}

	public virtual bool VerifyResourceExists() {
		Resource2 resource = null;
		PlannerDatabase database = this.Database;
		if(database.HasParentRoot) {
			resource = (Resource2) database.RootDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable)[this.ResourceId];
		}
		else {
			resource = this.MasterResource;
		}

		if(resource != null) {
			return true;
		}
		return false;
	}

	public override int Assignment {
		get {
			return base.Assignment;
		}
		set {
			// Values below -1 are stored as -1, e.g. -7 becomes -1.
			base.Assignment = Math.Max(-1, value);
		}
	}

	[RecurringCalendarEvent("TIResourceName")]
	public virtual string TIResourceName {
		get {
			Resource2 resource = null;
			PlannerDatabase database = this.Database;
			if(database.HasParentRoot) {
				resource = (Resource2) database.RootDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable)[this.ResourceId];
			}
			else {
				resource = this.MasterResource;
			}

			if(resource != null) {
				return resource.ResourceName;
			}
			// Fallback text used when the resource id resolves to no record.
			return StringDecoder.DecodeString("r454?s");
		}
	}

	[RecurringCalendarEvent("AssignmentText")]
	public virtual string AssignmentText {
		get {
			// ResourceAssignment2 converts the text in both directions, and the setter goes
			// through Assignment, so parsed values still get the -1 floor.
			return ResourceAssignment2.FormatAssignment(this.Assignment);
		}
		set {
			this.Assignment = ResourceAssignment2.ParseAssignmentValue(value);
		}
	}

	public class AssignmentRecords : TaskAssignment.TaskAssignmentDefaults {
		public AssignmentRecords() {
		}
	}
}
