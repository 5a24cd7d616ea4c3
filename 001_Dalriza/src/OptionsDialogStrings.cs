/// <summary>
/// The texts of the user selection criteria dialog (OptionsDialog): its description label's name
/// and its caption.
/// </summary>
internal static class OptionsDialogStrings
{
	public const string sTALNELOR_LABEL_DESCRIPTION50 = "lblDescription";
	public const string sSCR_USRCRITDLG = "User Selection Criteria";
}
