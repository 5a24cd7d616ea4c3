using System;
using System.Collections;
using System.Data;
using System.Text;
using Dalriza;
using Dalriza.Achieve.PTA.TaskScheduling;
using Dalriza.Record;

public class TaskDependency : TaskDependencyRecord {
	public TaskDependency(PlannerDatabase database) : base(database) {
	}

	public TaskDependency(TaskDependency source) : base(source) {
	}

	public TaskDependency(DataRow row) : base(row) {
	}

	public static void VerifyAllDependencies(PlannerDatabase database) {
		ArrayList dependencies = database.TaskDependencies.RecordTable.Select((RecordSelectCriteria)null);
		foreach(TaskDependency dependency in dependencies) {
			if(!dependency.VerifyDependency()) {
				dependency.Remove(false);
			}
		}
	}

	public virtual bool VerifyDependency() {
		if(!RecordBase.IsValidId(this.DependentTaskId) || !RecordBase.IsValidId(this.ProviderTaskId)) {
			return false;
		}
		if(this.DependentTask == null || this.ProviderTask == null) {
			return false;
		}
		return true;
	}

	public string FormatDependencyText(int index) {
		StringBuilder text = new StringBuilder();
		if(index >= 0) {
			index = TaskRecord.ToDisplayNumber(index);
			text.Append(index.ToString());
		}
		else {
			text.Append(this.ProviderTaskId.ToString(StringDecoder.DecodeString("\u0018")));
		}

		bool hasLag = this.Lag.RecordTypeId() != 0;
		switch(this.Type) {
			case TaskDependencyType.FinishToFinish:
				text.Append(StringDecoder.DecodeString("\u001C\u001C"));
				break;
			case TaskDependencyType.FinishToStart:
				if(hasLag) {
					text.Append(StringDecoder.DecodeString("\u001C\t"));
				}
				break;
			case TaskDependencyType.StartToFinish:
				text.Append(StringDecoder.DecodeString("\t\u001C"));
				break;
			case TaskDependencyType.StartToStart:
				text.Append(StringDecoder.DecodeString("\t\t"));
				break;
		}

		if(hasLag) {
			if(this.Lag.RecordTypeId() > 0) {
				text.Append(StringDecoder.DecodeString("q"));
			}
			text.Append(this.Lag.ToText(this.LagUnits));
		}
		return text.ToString();
	}

	public bool IsSameDependency(TaskDependency other) {
		if(this.DependencyId.Equals(other.DependencyId)) {
			return false;
		}
		if(this.ProviderTaskId.Equals(other.ProviderTaskId)) {
			if(this.DependentTaskId.Equals(other.DependentTaskId)) {
				if(this.Lag.Equals(other.Lag) && this.LagUnits.Equals(other.LagUnits) && this.Type.Equals(other.Type)) {
					return true;
				}
			}
		}
		return false;
	}

	public bool MatchesKey(TaskDependencyLink link) {
		if(this.ProviderTaskId.Equals(link.ProviderTaskId)) {
			if(this.Lag.Equals(link.Lag) && this.LagUnits.Equals(link.LagUnits) && this.Type.Equals(link.Type)) {
				return true;
			}
		}
		return false;
	}

	public virtual bool LagAsPercentage {
		get {
			return this.LagUnits == TimeDurationUnits.Percent;
		}
	}

	public override string LagText {
		get {
			return this.Lag.ToText(this.LagUnits);
		}
		set {
			TimeDurationUnits units;
			this.Lag = Duration.Parse(value, out units, true, true);
			this.LagUnits = units;
		}
	}

	public bool IsFinishToStart {
		get {
			return this.Type == TaskDependencyType.None || this.Type == TaskDependencyType.StartToStart;
		}
	}
}
