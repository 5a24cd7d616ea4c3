/*
 * Links a task to a resource and turns that link to and from text. ExistsAssignment checks the
 * task-resource table for a link. ParseAssignment splits "name;work" text, looks up the resource
 * by name and builds an AssignmentDefinition. The format and parse helpers treat any negative
 * assignment as one shown by a shared, localized word rather than by a number. The Assignment
 * setter clamps values below -1 up to -1, so -1 is the only negative value set through this class.
 * Resource lookups use the root database's resource table when the database has a parent root, and
 * MasterResource otherwise.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Dalriza.Record;

/// <summary>
/// The class that represents an association of a Task to a Project Resource.
/// </summary>
public class ResourceAssignment2 : TaskAssignment, IComparable
{
    #region Inherited Record Methods

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public ResourceAssignment2(PlannerDatabase database) :
        base(database)
    {}

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public ResourceAssignment2(ResourceAssignment2 original) :
        base(original)
    {}

    /// <summary>
    /// Constructor for the class.
    /// </summary>
    public ResourceAssignment2(DataRowView row) :
        base(row)
    {}


    /// <summary>
    /// Constructor for the class for an existing record.
    /// </summary>
    protected ResourceAssignment2(DataRow row) :
        base(row)
    {}

    #endregion

    #region Static Members

    /// <summary>
    /// Returns true when at least one task-resource row matches both the given task id and the
    /// given master resource id.
    /// </summary>
    public static bool ExistsAssignment(PlannerDatabase database, object taskId, object masterResourceId)
    {
        RecordSelectCriteria sc = new RecordSelectCriteria(true);
        sc.AddFilter(StringDecoder.DecodeString("\u000E;)1\u0013>"), StringDecoder.DecodeString("g"), taskId);
        sc.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), StringDecoder.DecodeString("g"), masterResourceId);
        return (database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).Select(sc).Count > 0);
    }
     
    /// <summary>
    /// Null or empty text gives null instead of an exception. Any other text that fails to parse,
    /// or that names no resource, throws UserMessageException.
    /// </summary>
    public static AssignmentDefinition ParseAssignment(string text, PlannerDatabase Database)
    {
        if (text == null || text.Length == 0)
            return null;

        // first trim any whitespace off the front and the back.
        text = text.Trim();

        // Group 1 is lazy and group 2 cannot hold a semicolon, so the last semicolon splits the
        // text. For example, "a;b;c" gives the name "a;b" and the work "c", and "Ann ; 50%" gives
        // "Ann" and "50%". Without a semicolon the whole text is the name.
        Regex rx = new Regex(@"^(.+?)(?: *;([^;]+))?$");

        // validate the format.
        if (!rx.IsMatch(text))
            throw new UserMessageException("The format is invalid:" + text);

        // retrieve the matches.
        Match mres = rx.Match(text);

        // make sure the entire input string is actually matched.
        if (mres.Length != text.Length)
            throw new UserMessageException("The format is invalid:" + text);

        // pluck out the pieces...
        string MasterResourceName = mres.Result(@"$1").Trim();
        // When the optional group did not match, Result substitutes an empty string, which leads
        // to the -1 assignment below.
        string workPortion = mres.Result(@"$2").Trim();

        AssignmentDefinition newRes = new AssignmentDefinition();

        RecordSelectCriteria sc = new RecordSelectCriteria(true);
        sc.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0014;7?"), StringDecoder.DecodeString("g"), MasterResourceName);

        // Names are not forced to be unique here, so when several resources match, the first one
        // returned is used.
        Resource2[] matchingResources = (Resource2[]) Database.TableOf(DataSetBase.RecordType.WorkResourcesTable).Select(sc).ToArray(typeof(Resource2));

        if (matchingResources.Length == 0)
            throw new UserMessageException(MasterResourceName, string.Format(StringDecoder.DecodeString(""), MasterResourceName));

        // Set the resource id we first matched.
        newRes.ResourceId = matchingResources[0].ResourceId;

        // set the assignment.
        if (workPortion.Length > 0)
            newRes.Assignment = AssignmentCodes.ToEffortOrSimpleCapacityUnits(workPortion);
        else
            newRes.Assignment = -1;

        return newRes;
    }

    /// <summary>
    /// Orders assignments by AssociationId only. Passing an object of another type makes the cast
    /// throw.
    /// </summary>
    public int CompareTo(object obj)
    {
        ResourceAssignment2 rdep = (ResourceAssignment2)obj;
        return this.AssociationId.CompareTo(rdep.AssociationId);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Indicates if the resource can share.
    /// </summary>
    public virtual bool SupportsResourceSharing()
    {
        // A negative assignment, normally -1 after the setter's clamp, marks the assignment as
        // shareable instead of a fixed amount.
        return (this.Assignment < 0);
    }

    /// <summary>
    /// Gets the display text used to repsent this resource as a string.
    /// </summary>
    public virtual string GetDisplayText()
    {
        Resource2 masterResource = this.MasterResource;
        if (masterResource != null)
        {
            StringBuilder display = new StringBuilder();
            display.Append(masterResource.ResourceName);

            // The effort amount, between two separators, is added after the name only for a fixed,
            // non-negative assignment. A shareable assignment shows just the resource name.
            if (this.Assignment >= 0)
            {
                display.Append(StringDecoder.DecodeString("z\u0001"));
                display.Append(AssignmentCodes.ToEffortString(this.Assignment, 0));
                display.Append(StringDecoder.DecodeString("\u0007"));
            }

            return display.ToString();
        }

        // An assignment with no master resource shows as an empty string.
        return string.Empty;
    }

    public virtual bool VerifyResourceExists()
    {
        Resource2 resource = null;
        PlannerDatabase database = this.Database;
        // In a child database the resource is found by id in the root's resource table, not
        // through the child's own MasterResource.
        if (database.HasParentRoot)
        {
            resource = (Resource2) database.RootDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable)[this.ResourceId];
        }
        else
        {
            resource = this.MasterResource;
        }

        if( resource != null)
            return true;

        return false;
    }
    #endregion

    #region Static Methods

    /// <summary>
    /// Negative values give the shared localized word, and all other values go through the effort
    /// formatter.
    /// </summary>
    public static string FormatAssignment(int assignment)
    {
        if (assignment < 0)
        {
            return TextFormatter.Format(StringDecoder.DecodeString("\u000E;)1\r5(1\u0008?)5/(9?\u001B))3=47?4.\u0005\u000C;(3;86?"), StringDecoder.DecodeString("\u000C;(3;86?"));
        }

        return AssignmentCodes.ToEffortString(assignment, 1);
    }

    public static int ParseAssignmentValue(string text)
    {
        if (text == null)
            return -1;

        string shareable1 = TextFormatter.Format(StringDecoder.DecodeString("\u000E;)1\r5(1\u0008?)5/(9?\u001B))3=47?4.\u0005\u000C;(3;86?"), StringDecoder.DecodeString("\u000C;(3;86?")).ToLower();
        string shareable2 = text.Trim().ToLower();
        // The comparison is done in lower case, so the word from FormatAssignment(-1) parses back
        // to -1 whatever its case. Blank text and text with the decoded prefix also mean
        // shareable.
        if (shareable2.Length == 0 || shareable2.StartsWith(StringDecoder.DecodeString(",;(")) || shareable2 == shareable1)
            return -1;

        return AssignmentCodes.ToEffortOrSimpleCapacityUnits(shareable2);
    }
    
    #endregion

    #region Public Properties

    public override int Assignment
    {
        get
        {
            return base.Assignment;
        }
        set
        {
            // For example, -5 is stored as -1 and 0 stays 0, so every negative value keeps the
            // single shareable meaning.
            base.Assignment = Math.Max(-1, value);
        }
    }

    /// <summary>
    /// Gets the resource name of the resource this bucket is representing.
    /// </summary>
    [RecurringCalendarEvent("TIResourceName")]
    public virtual string TIResourceName
    {
        get
        {
            Resource2 resource = null;
            PlannerDatabase database = this.Database;
            if (database.HasParentRoot)
            {
                resource = (Resource2) database.RootDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable)[this.ResourceId];
            }
            else
            {
                resource = this.MasterResource;
            }

            if (resource != null)
                return resource.ResourceName;

            // The fallback text is shown when the resource cannot be found in the root database or
            // through MasterResource.
            return StringDecoder.DecodeString("r454?s");
        }
    }

    /// <summary>
    /// Gets or sets the assignment using a string representation.
    /// </summary>
    [RecurringCalendarEvent("AssignmentText")]
    public virtual string AssignmentText
    {
        get
        {
            return ResourceAssignment2.FormatAssignment(this.Assignment);
        }
        set
        {
            // The text is parsed through ParseAssignmentValue, and the result still passes through
            // the clamping setter.
            this.Assignment = ResourceAssignment2.ParseAssignmentValue(value);
        }
    }
    #region Nested Types

    public class AssignmentDefaults : TaskAssignment.TaskAssignmentDefaults { }

    #endregion
            
    #endregion
}
