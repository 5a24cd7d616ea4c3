using System;
using System.Collections.Generic;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// A group of the <see cref="UltraExplorerBar"/>: a header with a list of <see cref="UltraExplorerBarItem"/> objects.
	/// </summary>
	public class UltraExplorerBarGroup : ISelectableItem
	{
		#region Member Variables

		private string text;
		private bool expanded = true;
		private List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();

		#endregion // Member Variables

		#region Constructors

		/// <summary>
		/// Initializes a new, empty group.
		/// </summary>
		public UltraExplorerBarGroup()
		{
		}

		/// <summary>
		/// Initializes a new group with the specified header text.
		/// </summary>
		/// <param name="text">The text shown in the group's header.</param>
		public UltraExplorerBarGroup( string text )
		{
			this.text = text;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// The text shown in the group's header.
		/// </summary>
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		/// <summary>
		/// Whether the group's items are shown below its header.
		/// </summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set { this.expanded = value; }
		}

		/// <summary>
		/// The group's items.
		/// </summary>
		public List<UltraExplorerBarItem> Items
		{
			get { return this.items; }
		}

		#endregion // Properties
	}
}
