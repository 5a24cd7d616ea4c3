using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// An item of an <see cref="UltraExplorerBarGroup"/>.
	/// </summary>
	public class UltraExplorerBarItem : ISelectableItem
	{
		#region Member Variables

		private string text;
		private bool isStateButton;
		private bool isChecked;

		#endregion // Member Variables

		#region Constructors

		/// <summary>
		/// Initializes a new, empty item.
		/// </summary>
		public UltraExplorerBarItem()
		{
		}

		/// <summary>
		/// Initializes a new item with the specified text.
		/// </summary>
		/// <param name="text">The text shown for the item.</param>
		public UltraExplorerBarItem( string text )
		{
			this.text = text;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// The text shown for the item.
		/// </summary>
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		/// <summary>
		/// Whether the item is a state button, which clicking checks and unchecks.
		/// </summary>
		public bool IsStateButton
		{
			get { return this.isStateButton; }
			set { this.isStateButton = value; }
		}

		/// <summary>
		/// Whether a state button item is checked.
		/// </summary>
		public bool Checked
		{
			get { return this.isChecked; }
			set { this.isChecked = value; }
		}

		#endregion // Properties
	}
}
