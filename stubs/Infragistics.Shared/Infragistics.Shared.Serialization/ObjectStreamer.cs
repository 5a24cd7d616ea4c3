// Stand-in for Infragistics.Shared.Serialization.ObjectStreamer (vendor base library, not in the tree): only what this tree uses.
// Keeps an object as the bytes it was serialized to inside a saved layout.
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Infragistics.Shared.Serialization
{
	[Serializable]
	public class ObjectStreamer
	{
		private byte[] data;

		public ObjectStreamer( object value )
		{
			using ( MemoryStream stream = new MemoryStream() )
			{
				new BinaryFormatter().Serialize( stream, value );
				data = stream.ToArray();
			}
		}

		public object GetObject()
		{
			using ( MemoryStream stream = new MemoryStream( data ) )
				return new BinaryFormatter().Deserialize( stream );
		}
	}
}
