namespace Properties
{
	/// <summary>
	/// Text formats of the mail client task sync, from the string resources (TextFormatter) with
	/// a plain default.
	/// </summary>
	internal static class Resources
	{
		/// <summary>{0} task, {1} project or area, {2} changed, {3} program, {4} mail client task, {5} changed there.</summary>
		internal static string OutlookAchieveTaskConflictFmt
		{
			get { return TextFormatter.Format("OutlookAchieveTaskConflictFmt", "The item was changed in both places since the last synchronization.\r\n\r\n{3}: {0} ({1}), changed {2}\r\nMail client: {4}, changed {5}"); }
		}

		/// <summary>Task name {0} with the project {1} in angle brackets.</summary>
		internal static string OutlookAngleEncSectFmt
		{
			get { return TextFormatter.Format("OutlookAngleEncSectFmt", "{0} <{1}>"); }
		}

		/// <summary>Task name {0} with the project {1} in square brackets.</summary>
		internal static string OutlookSquareEncSectFmt
		{
			get { return TextFormatter.Format("OutlookSquareEncSectFmt", "{0} [{1}]"); }
		}

		internal static string OutlookDashedSuffixEncSectFmt
		{
			get { return TextFormatter.Format("OutlookDashedSuffixEncSectFmt", " - {0}"); }
		}

		internal static string OutlookParenSuffixEncSectFmt
		{
			get { return TextFormatter.Format("OutlookParenSuffixEncSectFmt", " ({0})"); }
		}

		internal static string OutlookDashedPrefixEncSectFmt
		{
			get { return TextFormatter.Format("OutlookDashedPrefixEncSectFmt", "{0} - "); }
		}

		internal static string OutlookParenPrefixEncSectFmt
		{
			get { return TextFormatter.Format("OutlookParenPrefixEncSectFmt", "({0}) "); }
		}
	}
}
