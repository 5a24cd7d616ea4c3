// The values the result area list keeps (its database, and the values a new result area takes
// from the filters) that the rest of ResultAreaView uses but no file declares.
public partial class ResultAreaView
{
	private PlannerDatabase databaseInstance;
	private object defaultCategoryValue;
	private object defaultParentResultAreaValue;
	private object defaultLabelDataValue;
	private object defaultResourceValue;
}
