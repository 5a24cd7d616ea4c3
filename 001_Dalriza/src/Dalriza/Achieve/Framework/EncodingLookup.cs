using System.Resources;

namespace Dalriza.Achieve.Framework
{
	/// <summary>The ids of the framework's message texts.</summary>
	public enum IdEncoding
	{
		Class_Called_On_Deleted_Record
	}

	/// <summary>
	/// The framework's message texts by id, read from the program's "IdEncoding" resources; a text
	/// that is not there is given by the id's name.
	/// </summary>
	public static class EncodingLookup
	{
		private static readonly ResourceManager resources = new ResourceManager("IdEncoding", typeof(EncodingLookup).Assembly);

		public static string LookupText(IdEncoding id)
		{
			return AchieveText.Lookup(resources, id.ToString());
		}
	}
}
