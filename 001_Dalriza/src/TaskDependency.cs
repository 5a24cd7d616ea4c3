/*
 * Holds a link from a provider task to a dependent task, with a type, a lag and the text form of
 * that link. FormatDependencyText and ParseSerializedData form a round trip: the writer emits the
 * number or id, the type code and the signed lag, and the reader splits text in the same order
 * into a TaskDependencyLink. VerifyAllDependencies uses VerifyDependency to delete links whose ids
 * are invalid or whose tasks no longer resolve. IsSameDependency and MatchesKey compare links by
 * their fields, not by record id.
 */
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

	/// <summary>
	/// Selects every dependency with null criteria and deletes each one that fails
	/// VerifyDependency.
	/// </summary>
	public static void VerifyAllDependencies(PlannerDatabase database) {
		ArrayList dependencies = database.MasterTaskDependencies.Select(null);
		foreach(TaskDependency dependency in dependencies) {
			if(!dependency.VerifyDependency()) {
				dependency.DeleteRecord(false, true);
			}
		}
	}

	public virtual bool VerifyDependency() {
		// Checks the ids first, then that both task records can be resolved.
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
		// A non-negative index becomes a display number; a negative index falls back to the
		// provider task id in a fixed format.
		if(index >= 0) {
			index = TaskRecord.ToDisplayNumber(index);
			text.Append(index.ToString());
		}
		else {
			text.Append(this.ProviderTaskId.ToString(StringDecoder.DecodeString("\u0018")));
		}

		bool hasLag = this.Lag.RecordTypeId() != 0;
		// Finish-to-start is the default, so its code is written only when a lag follows; every
		// other type always writes its code.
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
			// A positive lag gets an explicit sign prefix that ParseSerializedData strips again; a
			// zero lag writes nothing.
			if(this.Lag.RecordTypeId() > 0) {
				text.Append(StringDecoder.DecodeString("q"));
			}
			text.Append(this.Lag.ToText(this.LagUnits));
		}
		return text.ToString();
	}

	public bool IsSameDependency(TaskDependency other) {
		// A record never counts as a duplicate of itself: an equal DependencyId returns false
		// before any field is compared. Otherwise both task ids, the lag, the lag units and the
		// type must all match.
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

	/// <summary>
	/// Reads a predecessor as FormatDependencyText writes it: the task number (or id in braces),
	/// the kind of link when it is not finish-to-start, then the signed lead or lag time.
	/// </summary>
	public static TaskDependencyLink ParseSerializedData(string text) {
		TaskDependencyLink link = new TaskDependencyLink();
		text = text != null ? text.Trim() : string.Empty;
		int end = 0;
		if(text.StartsWith("{")) {
			// For a braced id the provider text runs through the first closing brace; without one,
			// IndexOf gives -1, end becomes 0 and the text is rejected.
			end = text.IndexOf('}') + 1;
			if(end <= 0) {
				throw new UserMessageException(string.Format("\"{0}\" is not a valid task.", text));
			}
		}
		else {
			// Otherwise only leading digits form the provider text, e.g. '12' gives provider '12',
			// finish-to-start and no lag; null or empty text gives empty provider text.
			while(end < text.Length && char.IsDigit(text[end])) {
				end++;
			}
		}
		link.SetProviderText(text.Substring(0, end));
		string rest = text.Substring(end).TrimStart();

		TaskDependencyType[] types = new TaskDependencyType[] { TaskDependencyType.FinishToFinish, TaskDependencyType.FinishToStart, TaskDependencyType.StartToFinish, TaskDependencyType.StartToStart };
		string[] codes = new string[] { StringDecoder.DecodeString("\u001C\u001C"), StringDecoder.DecodeString("\u001C\t"), StringDecoder.DecodeString("\t\u001C"), StringDecoder.DecodeString("\t\t") };
		link.Type = TaskDependencyType.FinishToStart;
		for(int i = 0; i < codes.Length; i++) {
			// The length check matters because StartsWith with an empty string is always true and
			// would match every input; codes are compared without case and the first match wins.
			if(codes[i].Length > 0 && rest.StartsWith(codes[i], StringComparison.OrdinalIgnoreCase)) {
				link.Type = types[i];
				rest = rest.Substring(codes[i].Length).TrimStart();
				break;
			}
		}

		// Lag is parsed only when text remains after the type code; an optional leading plus
		// prefix is removed first.
		if(rest.Length > 0) {
			string plus = StringDecoder.DecodeString("q");
			if(plus.Length > 0 && rest.StartsWith(plus)) {
				rest = rest.Substring(plus.Length);
			}
			TimeDurationUnits units;
			link.Lag = Duration.Parse(rest, out units, true, true, true);
			link.LagUnits = units;
		}
		return link;
	}

	public bool MatchesKey(TaskDependencyLink link) {
		// Unlike IsSameDependency, this does not compare the dependent task id, so a parsed link
		// can be matched against the dependencies of one task.
		if(this.ProviderTaskId.Equals(link.ProviderTaskId)) {
			if(this.Lag.Equals(link.Lag) && this.LagUnits.Equals(link.LagUnits) && this.Type.Equals(link.Type)) {
				return true;
			}
		}
		return false;
	}

	public virtual bool LagAsPercentage {
		get {
			return this.LagUnits == TimeDurationUnits.Percentage;
		}
	}

	public override string LagText {
		get {
			return this.Lag.ToText(this.LagUnits);
		}
		set {
			// Parses the text once and sets Lag and LagUnits from the same result, which keeps the
			// pair consistent.
			TimeDurationUnits units;
			this.Lag = Duration.Parse(value, out units, true, true);
			this.LagUnits = units;
		}
	}

	public bool IsFinishToStart {
		get {
			return this.Type == TaskDependencyType.FinishToStart || this.Type == TaskDependencyType.StartToStart;
		}
	}
}
