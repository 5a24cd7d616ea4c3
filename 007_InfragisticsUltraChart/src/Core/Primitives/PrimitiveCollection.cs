using System;
using System.Collections;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A collection to hold primitive instances.
	/// </summary>
	public class PrimitiveCollection : CollectionBase
	{
		/// <summary>
		/// Add a primitive instance to the list.
		/// </summary>
		/// <param name="p">The primitive to add.</param>
		/// <returns>The index of the added primitive.</returns>
		public int Add(Primitive p)
		{
			return this.List.Add(p);
		}

		/// <summary>
		/// Gets or sets the primitive at the given index.
		/// </summary>
		public Primitive this[int index]
		{
			get
			{
				return (Primitive)List[index];
			}
			set
			{
				List[index]=value;
			}
		}

		/// <summary>
		/// Copies all elements from the start of the array.
		/// </summary>
		/// <param name="array">The aray to which to copy.</param>
		public void CopyTo(Array array)
		{
			((ICollection)List).CopyTo(array, 0);
		}

		/// <summary>
		/// Copies the elements into the array provided at the given starting position.
		/// </summary>
		/// <param name="array">The array to copy to.</param>
		/// <param name="index">The starting position in the array provided.</param>
		public void CopyTo(Array array, int index)
		{
			((ICollection)List).CopyTo(array, index);
		}

		/// <summary>
		/// Create an array of a given type from this collection.
		/// </summary>
		/// <param name="type">The type of the array.</param>
		/// <returns>The new array.</returns>
		public virtual Array ToArray(Type type)
		{
			Array arr = Array.CreateInstance(type, this.Count);
			this.CopyTo(arr);
			return arr;
		}

		/// <summary>
		/// Creates a Primitive array from this collection.
		/// </summary>
		/// <returns>The new array.</returns>
		public virtual Primitive[] ToArray()
		{
			Primitive[] arr = new Primitive[this.Count];
			this.CopyTo(arr);
			return arr;
		}

		/// <summary>
		/// Search the list for a given primitive, and return it's index.
		/// </summary>
		/// <param name="primitive">The primitive to search for.</param>
		/// <returns>Returns the index of the search result.</returns>
		public int IndexOf(Primitive primitive)
		{
			return List.IndexOf(primitive);
		}

		/// <summary>
		/// Insert an instance at a given index.
		/// </summary>
		/// <param name="index">The index in which to insert.</param>
		/// <param name="primitive">THe primitive to add.</param>
		public void Insert(int index, Primitive primitive)
		{
			List.Insert(index, primitive);
		}

		/// <summary>
		/// Add an array of Primitives from which to add into
		/// this collection.  Nulls are not added.
		/// </summary>
		/// <param name="p">The array of primitives.</param>
		public void AddRange(Primitive[] p)
		{
			if ( p == null )
				throw new System.ArgumentNullException( "p" );
			for (int counter = 0; counter<p.Length; counter++)
			{
				if (p[counter]!=null)
					this.Add(p[counter]);
			}
		}

		/// <summary>
		/// Sorts collection.
		/// Sorts in place if possible.
		/// </summary>
		/// <param name="comparer">Comparer.</param>
		/// <param name="ascending">Sort direction.</param>
		public void Sort(IComparer comparer, bool ascending)
		{
			ArrayList alternateList = new ArrayList();
			// Sorting a copy avoids sorting the live list while it is being changed.
			alternateList.AddRange(this.ToArray(typeof(object)));
			alternateList.Sort(comparer);
			// Clearing here raises the CollectionBase clear hooks before the items are added back.
			List.Clear();

			int start, end, increment;
			if (ascending)
			{
				start = 0;
				end = alternateList.Count;
				increment = 1;
			}
			else
			{
				// Descending order walks the sorted list backwards; ties keep the reversed order
				// of the sort result.
				start = alternateList.Count - 1;
				end = -1;
				increment = -1;
			}

			// Uses != end so one loop handles both directions; an empty list gives start == end
			// and adds nothing.
			for (int i = start; i != end; i += increment)
				List.Add(alternateList[i]);
		}


		/// <summary>
		/// Remove a given primitive from the collection.
		/// </summary>
		/// <param name="primitive">The primitive to remove.</param>
		public void Remove(Primitive primitive)
		{
			List.Remove(primitive);
		}

		/// <summary>
		/// Reverse the collection's membership.
		/// </summary>
		public void Reverse()
		{
			PrimitiveCollection copy = new PrimitiveCollection();
			for (int i = this.Count - 1; i >= 0; i--)
				copy.Add(this[i]);

			this.Clear();
			// Nulls held in the collection are dropped, because AddRange skips them.
			this.AddRange((Primitive[])copy.ToArray(typeof(Primitive)));
		}
	}
}
