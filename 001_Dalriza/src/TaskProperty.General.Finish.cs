using System;

partial class GeneralTab
{
	/// <summary>Gets the finish date entered on the tab (the project form completes its record with it).</summary>
	public DateTime GetFinishDate()
	{
		return ximDateFinish.Value;
	}
}
