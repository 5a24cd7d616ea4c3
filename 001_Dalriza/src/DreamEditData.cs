/*
 * Wraps a wish record on top of WishBase and maps each MotivationType to a display text through
 * StringDecoder. The database and copy constructors run InitializeGeneratedSection after the base
 * has set up the record, while the DataRow constructor leaves it out. PerformSearch wraps the
 * caller's caption together with this record's Title, then hands the search to WishBase, which
 * fills in the remaining defaults.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Achieve.BRANOLIO;

/// <summary>
/// A wish record.
/// </summary>
public class DreamEditData : WishBase
{
	#region Constructors

	public DreamEditData(PlannerDatabase database) : base(database)
	{
		InitializeGeneratedSection();
	}

	/// <summary>
	/// WishBase duplicates the source's row through the wishes table and throws ArgumentException
	/// when the source has no database.
	/// </summary>
	public DreamEditData(DreamEditData copyFrom) : base((WishBase)copyFrom)
	{
		InitializeGeneratedSection();
	}

	/// <summary>
	/// Wraps an existing row; WishBase assigns a new WishId only when the row's id is not valid.
	/// </summary>
	public DreamEditData(System.Data.DataRow dr) : base(dr)
	{
	}

	private void InitializeGeneratedSection()
	{
	}

	#endregion

	#region Type Texts

	/// <summary>
	/// Any value outside the four listed cases falls through to string.Empty.
	/// </summary>
	public static string GetTypeAbbreviation(MotivationType type)
	{
		switch (type)
		{
			case MotivationType.WantAndDontHave:
				return StringDecoder.DecodeString("\ru\u001E\u0012");
			case MotivationType.DontWantAndDontHave:
				return StringDecoder.DecodeString("");
			case MotivationType.DontWantAndHave:
				return StringDecoder.DecodeString("\u001E\ru\u0012");
			case MotivationType.WantAndHave:
				return StringDecoder.DecodeString("\ru\u0012");
			default:
				return string.Empty;
		}
	}

	public static string GetTypeDescription(MotivationType type)
	{
		switch (type)
		{
			case MotivationType.WantAndDontHave:
				return StringDecoder.DecodeString("");
			case MotivationType.DontWantAndDontHave:
				return StringDecoder.DecodeString("");
			case MotivationType.DontWantAndHave:
				return StringDecoder.DecodeString("");
			case MotivationType.WantAndHave:
				return StringDecoder.DecodeString("\r;4.z;4>z\u0012;,?");
			default:
				return string.Empty;
		}
	}

	#endregion

	public override void PerformSearch(ISearchCriteria searchType, ArrayList list, string recordDisplayName, string recordTypeDisplayName, string captionAdd, object matches, object thisObject, object eventHandlerInstance)
	{
		if (captionAdd == null)
			captionAdd = string.Empty;
		// A null caption was replaced just above, so the format call always gets a non-null first
		// argument, with Title as the second.
		captionAdd = string.Format(StringDecoder.DecodeString(""), captionAdd, Title);
		base.PerformSearch(searchType, list, recordDisplayName, recordTypeDisplayName, captionAdd, matches, thisObject, eventHandlerInstance);
	}
}
