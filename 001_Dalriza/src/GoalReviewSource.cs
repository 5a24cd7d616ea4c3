using System.Collections;

/// <summary>The items a wizard page steps through one at a time (WizardForm2.WizardPage.Questions).</summary>
public class FormDataSource
{
	private readonly ArrayList items = new ArrayList();

	public int Count
	{
		get { return items.Count; }
	}

	protected ArrayList Items
	{
		get { return items; }
	}
}

/// <summary>
/// The questions of a wizard page: the page shows one question at a time and steps through them.
/// </summary>
public class GoalReviewSource : FormDataSource
{
	/// <summary>The questions, in order; callers add to it.</summary>
	public ArrayList List()
	{
		return Items;
	}

	public string GetQuestionText(int index)
	{
		if (index < 0 || index >= Items.Count || Items[index] == null)
			return string.Empty;
		return Items[index].ToString();
	}
}

/// <summary>
/// The question groups of the wish brainstorming wizard: the questions asked of every result area,
/// and further questions by level.
/// </summary>
public class GoalEntryCollection : GoalReviewSource
{
	private readonly Hashtable entries = new Hashtable();

	/// <summary>The questions the page steps through.</summary>
	public ArrayList GetOnlyScored()
	{
		return List();
	}

	/// <summary>The questions kept under the given key (a level); an empty list the first time.</summary>
	public ArrayList GetEntries(object key)
	{
		if (key == null)
			return new ArrayList();
		ArrayList list = (ArrayList)entries[key];
		if (list == null)
		{
			list = new ArrayList();
			entries[key] = list;
		}
		return list;
	}
}
