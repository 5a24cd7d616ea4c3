/*
 * Represents a dependency of a dependent task on a provider task, with a type and a lag.
 * GetDisplayText writes the provider's display number or id, a type code and a signed lag.
 * ParseType reads that form back into a TaskDependencyInfo through a regular expression with named
 * groups. An empty type code means FinishToStart, and GetDisplayText leaves out the FinishToStart
 * code when there is no lag, so a bare number reads back as FinishToStart with zero lag.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Dalriza;
using Dalriza.Achieve.PTA;
using Dalriza.Achieve.PTA.TaskScheduling;

/// <summary>
/// The class that represents a dependency between two tasks.
/// </summary>
public class TaskDependency2 : TaskDependency
{
    #region Inherited Record Methods

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public TaskDependency2(PlannerDatabase database) :
        base(database)
    {}

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public TaskDependency2(TaskDependency2 original) :
        base(original)
    {}

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public TaskDependency2(DataRowView row) :
        base(row.Row)
    {}

    /// <summary>
    /// Constructor for the class for an existing record.
    /// </summary>
    protected TaskDependency2(DataRow row) :
        base(row)
    {}

    #endregion

    #region Public Methods

    /// <summary>
    /// Gets the display text used to represent this dependency as a string.
    /// </summary>
    /// <param name="tasks">The tasks used to find the number of the providing task.</param>
    public virtual string GetDisplayText(ProjectRecordCollection2 tasks)
    {
        StringBuilder display = new StringBuilder();
        int index = -1;
        // With no collection, or when the provider is not in it, the provider's id formatted as
        // text is written instead of a task number.
        if (tasks != null)
            index = tasks.IndexOfRecordById(this.ProviderTaskId);

        if (index >= 0)
        {
            // The collection index is turned into the number users see before it is written.
            index = TaskRecord.ToDisplayNumber(index);
            display.Append(index.ToString());
        }
        else
        {
            display.Append(this.ProviderTaskId.ToString(StringDecoder.DecodeString("\u0018")));
        }

        // The lag decides whether FinishToStart needs its own code. A dependency with no lag shows
        // only the provider number.
        bool hasLag = this.Lag.UnitTotal != 0;
        switch (this.Type)
        {
            case TaskDependencyType.FinishToFinish:
                display.Append(StringDecoder.DecodeString("\u001C\u001C"));
                break;
            case TaskDependencyType.FinishToStart:
                if (hasLag)
                    display.Append(StringDecoder.DecodeString("\u001C\t"));
                break;
            case TaskDependencyType.StartToFinish:
                display.Append(StringDecoder.DecodeString("\t\u001C"));
                break;
            case TaskDependencyType.StartToStart:
                display.Append(StringDecoder.DecodeString("\t\t"));
                break;
        }

        if (hasLag)
        {
            // Only a positive lag gets the decoded prefix. A zero lag adds nothing at all.
            if (this.Lag.UnitTotal > 0)
                display.Append(StringDecoder.DecodeString("q"));

            display.Append(this.Lag.ToText(this.LagUnits));
        }

        return display.ToString();
    }

    /// <summary>
    /// Reads a dependency from its string representation.
    /// </summary>
    public static TaskDependencyInfo ParseType(string text)
    {
        // Null or empty text gives a default TaskDependencyInfo instead of an exception.
        if (text == null || text.Length == 0)
            return new TaskDependencyInfo();

        text = text.Trim();

        Regex rx = new Regex(StringDecoder.DecodeString(""));
        if (!rx.IsMatch(text))
            throw new UserMessageException(StringDecoder.DecodeString("") + text);

        Match match = rx.Match(text);
        // Text that is not matched from start to end is rejected with the same message as text
        // that does not match at all.
        if (match.Length != text.Length)
            throw new UserMessageException(StringDecoder.DecodeString("") + text);

        // The four values come from named groups in the pattern: the task id, the type code, the
        // whole lag and the lag value.
        string taskIdText = match.Result(StringDecoder.DecodeString("~!.;)1\u0013>'"));
        string typeText = match.Result(StringDecoder.DecodeString("~!.#*?'")).ToUpper();
        string lagText = match.Result(StringDecoder.DecodeString("~!6;='"));
        string lagValueText = match.Result(StringDecoder.DecodeString("~!6;=\u000C;6'"));

        TaskDependencyInfo info = new TaskDependencyInfo();
        info.TaskIdText = taskIdText;

        // A missing type code defaults to FinishToStart, which matches the display form that
        // leaves that code out. An unrecognized code throws.
        if (typeText == null || typeText.Length == 0 || typeText == StringDecoder.DecodeString("\u001C\t"))
            info.Type = TaskDependencyType.FinishToStart;
        else if (typeText == StringDecoder.DecodeString("\u001C\u001C"))
            info.Type = TaskDependencyType.FinishToFinish;
        else if (typeText == StringDecoder.DecodeString("\t\u001C"))
            info.Type = TaskDependencyType.StartToFinish;
        else if (typeText == StringDecoder.DecodeString("\t\t"))
            info.Type = TaskDependencyType.StartToStart;
        else
            throw new UserMessageException(string.Format(StringDecoder.DecodeString(""), typeText));

        if (lagText != null && lagText.Length > 0)
        {
            TimeDurationUnits lagUnits;
            // The value is parsed without its sign, and the leading character of the lag text
            // decides whether it is negated. The units come from the parsed text.
            Duration lag = Duration.Parse(lagValueText, out lagUnits, true, true);
            if (lagText.StartsWith(StringDecoder.DecodeString("w")))
                lag.SetUnitTotal(-lag.UnitTotal);

            info.Lag = lag;
            info.LagUnits = lagUnits;
        }
        else
        {
            // With no lag text, the lag is zero and its units are minutes.
            info.Lag = Duration.Zero;
            info.LagUnits = TimeDurationUnits.Minutes;
        }

        return info;
    }

    /// <summary>
    /// Indicates if another dependency links the same tasks in the same way.
    /// </summary>
    public bool IsSameDependency(TaskDependency2 other)
    {
        // A dependency compared with itself, meaning the same DependencyId, is never reported as a
        // duplicate.
        if (this.DependencyId.Equals(other.DependencyId))
            return false;

        if (this.ProviderTaskId.Equals(other.ProviderTaskId))
        {
            if (this.DependentTaskId.Equals(other.DependentTaskId))
            {
                // A duplicate must match on provider, dependent, lag amount, lag units and type.
                // For example, the same tasks with a lag of 2 days and a lag of 2 hours are
                // different dependencies.
                if (this.Lag.Equals(other.Lag) && this.LagUnits.Equals(other.LagUnits) && this.Type.Equals(other.Type))
                    return true;
            }
        }

        return false;
    }

    #endregion

    #region Public Properties

    public virtual bool LagAsPercentage
    {
        get
        {
            return this.LagUnits == TimeDurationUnits.Percentage;
        }
    }

    public override string LagText
    {
        get
        {
            return this.Lag.ToText(this.LagUnits);
        }
        set
        {
            TimeDurationUnits units;
            // The units come from the parsed text, so the lag amount and its units are replaced
            // together.
            this.Lag = Duration.Parse(value, out units, true, true);
            this.LagUnits = units;
        }
    }

    /// <summary>
    /// Indicates if the dependency constrains the start of the dependent task.
    /// </summary>
    public bool AffectsDependentStart
    {
        get
        {
            // FinishToStart and StartToStart both tie the dependent's start to the provider.
            // FinishToFinish and StartToFinish constrain its finish instead.
            return this.Type == TaskDependencyType.FinishToStart || this.Type == TaskDependencyType.StartToStart;
        }
    }

    #endregion
}
