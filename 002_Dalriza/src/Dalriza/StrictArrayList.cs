using System;
using System.Collections;

namespace Dalriza
{
	/// <summary>An ArrayList that takes only items of one type (or null).</summary>
	[Serializable]
	public class StrictArrayList : ArrayList
	{
		private Type itemType;

		public StrictArrayList(Type itemType)
		{
			this.itemType = itemType;
		}

		public override int Add(object value)
		{
			Check(value);
			return base.Add(value);
		}

		public override void Insert(int index, object value)
		{
			Check(value);
			base.Insert(index, value);
		}

		public override object this[int index]
		{
			get { return base[index]; }
			set { Check(value); base[index] = value; }
		}

		private void Check(object value)
		{
			if (value != null && !itemType.IsInstanceOfType(value))
				throw new ArgumentException(value.GetType().FullName, "value");
		}
	}
}
