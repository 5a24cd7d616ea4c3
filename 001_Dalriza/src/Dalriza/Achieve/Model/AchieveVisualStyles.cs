using System.Runtime.Remoting;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using System.Security;
using System.Security.Cryptography;
using Collections = System.Collections;

namespace Dalriza.Achieve.Model
{
	/// <summary>
	/// AchieveVisualStyles defines an enumeration of all visual styles used within Achieve.
	/// </summary>
	public enum AchieveVisualStyles
	{
		/// <summary>
		/// Default is 0 and Office2003 is 1.
		/// </summary>
		Default,
		Office2003
	}
}
