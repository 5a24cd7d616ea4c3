using System;
using System.Collections;
using System.Text.RegularExpressions;

/// <summary>
/// One run of the advanced find: the records hand it their text fields (ISearchCriteria.FindMatches),
/// it keeps a result for every place the pattern matches and reports it to the find window
/// (IFindMatchNotifier), which may stop the run.
/// </summary>
public class SearchEngine : ISearchCriteria
{
	private readonly Regex pattern;
	private readonly IFindMatchNotifier window;
	private readonly ArrayList matches = new ArrayList();

	public SearchEngine(Regex pattern, IFindMatchNotifier window)
	{
		this.pattern = pattern;
		this.window = window;
		SearchTextFields = true;
	}

	public bool SearchQuickFields { get; set; }
	public bool SearchTextFields { get; set; }
	public bool SearchDateFields { get; set; }
	public bool SearchNoteFields { get; set; }
	public bool SearchCompleted { get; set; }
	public bool SearchPast { get; set; }
	public bool SearchSubrecords { get; set; }

	/// <summary>The window decides: false once the user stopped the run.</summary>
	public bool ContinueSearch
	{
		get { return window == null || window.NotifyFindMatches(); }
	}

	/// <summary>The results found so far (RegexMatchCursor), in the order found.</summary>
	public ArrayList GetMatches()
	{
		return matches;
	}

	/// <summary>
	/// Looks for the pattern in one field's text: record is the record that holds the field, found the
	/// record to show for it and parent the record that contains that one.
	/// </summary>
	public void FindMatches(string text, string fieldName, string recordDisplayName, string recordTypeDisplayName, string path, object record, object found, object parent)
	{
		if (text == null)
			return;
		for (Match match = pattern.Match(text); match.Success; match = match.NextMatch())
		{
			RegexMatchCursor result = new RegexMatchCursor(pattern, match);
			result.Subject = text;
			result.FieldName = fieldName;
			result.Label = recordDisplayName;
			result.Category = recordTypeDisplayName;
			result.Note = path;
			result.Context = record;
			result.Payload = found ?? record;
			result.State = parent ?? result.Payload;
			matches.Add(result);
			if (window != null && !window.NotifyMatchFound(result))
				return;
		}
	}
}
