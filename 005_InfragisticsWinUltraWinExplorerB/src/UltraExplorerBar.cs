using System.ComponentModel;
using System.IO;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;

namespace Infragistics.Win.UltraWinExplorerBar
{
	#region UltraExplorerBar Class

	/// <summary>
	/// <p class="body">The UltraExplorerBar is a container with a vertical list of Groups, each displaying a list of items which may be individually selected.</p>
	/// </summary>
	public partial class UltraExplorerBar : UltraControlBase, IUltraLicensedComponent,ISupportInitialize, ISelectionManager, IItemContainer, IImageListProvider, ICodeDomSerializableEX
	{
		#region Serialize and Deserialize

		/// <summary>
		/// Loads the UltraExplorerBar's properties and Groups from the specified stream.
		/// </summary>
		/// <param name="stream">The stream to use to load the UltraExplorerBar's contents.</param>
		public void LoadFromXml( Stream stream )
		{
			// The caller's stream is left open here; closing it is the caller's job.
			this.LoadHelper(stream, false);
		}

		/// <summary>
		/// Loads the UltraExplorerBar's properties and Groups from the specified xml file.
		/// </summary>
		/// <param name="filename">The xml file to load the UltraExplorerBar's contents from.</param>
		public void LoadFromXml( string filename )
		{
			// FileMode.Open throws if the file does not exist, and the stream is created before
			// the try block, so a failed open leaves nothing to close.
			FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );

			try
			{
				this.LoadHelper(stream, false);
			}
			finally
			{
				// Closing in finally releases the file handle even when loading throws partway
				// through.
				stream.Close();
			}
		}

		/// <summary>
		/// Loads the UltraExplorerBar's properties and Groups from the specified binary file.
		/// </summary>
		/// <param name="filename">The binary file that previously saved the UltraExplorerBar properties and Groups.</param>
		public void LoadFromBinary( string filename )
		{
			FileStream stream = new FileStream( filename, FileMode.Open, FileAccess.Read );

			try
			{
				// The true flag is the only difference from the XML file overload, and it selects
				// binary reading of the same content.
				this.LoadHelper(stream, true);
			}
			finally
			{
				stream.Close();
			}
		}
		#endregion Serialize and Deserialize

		/// <summary>
		/// Performs the specified action.
		/// </summary>
		/// <param name="actionCode">The code for the action to perform.</param>
		/// <returns>True if the action was performed, false otherwise.</returns>
		public virtual bool PerformAction( UltraExplorerBarAction actionCode )
		{
			// The result is passed through unchanged from PerformKeyAction, with both of its flags
			// set to false.
			return this.PerformKeyAction( actionCode, false, false );
		}

	}

	#endregion UltraExplorerBar Class
}
