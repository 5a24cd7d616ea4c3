using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Dalriza.Achieve.Model;

namespace Dalriza.Achieve.EFL
{
	#region FolderType enumeration

	/// <summary>
	/// FolderType defines an enumeration of all folder types.
	/// </summary>
	public enum FolderType
	{
		/// <summary>
		/// Values are implicit; ActiveProjects is 0.
		/// </summary>
		[LocalizedDescription("Active Projects")]
		ActiveProjects,
		[LocalizedDescription("Frequently Used")]
		FrequentlyUsed,
		[LocalizedDescription("Records")]
		Records,
		[LocalizedDescription("Reference")]
		Reference
	}

	#endregion
}
