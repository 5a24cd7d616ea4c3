// Stand-in for Infragistics.Win.UltraComponentControlManagerBase (vendor base library, not in the tree): only the members this tree calls.
// A component that manages controls on a form: it keeps the Enabled/Visible/Cursor settings that its
// controls follow and batches repaints between BeginUpdate and EndUpdate.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public abstract class UltraComponentControlManagerBase : Component
	{
		private bool enabled = true;
		private bool visible = true;
		private Cursor cursor;
		private int updateCount;
		private DefaultableBoolean useFlatMode = DefaultableBoolean.Default;
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private AlphaBlendMode alphaBlendMode = AlphaBlendMode.Optimized;
		private AppStyling.ComponentRole componentRole;

		/// <summary>Raised when a property of the component or of one of its sub-objects changes.</summary>
		public event SubObjectPropChangeEventHandler PropertyChanged;

		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if ( this.enabled == value )
					return;
				this.enabled = value;
				this.ChangeControlsEnabledState();
			}
		}

		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if ( this.visible == value )
					return;
				this.visible = value;
				this.ChangeControlsVisibleState();
			}
		}

		public Cursor Cursor
		{
			get { return this.cursor; }
			set
			{
				if ( this.cursor == value )
					return;
				this.cursor = value;
				this.InvalidateControls();
			}
		}

		protected bool ShouldSerializeCursor()
		{
			return this.cursor != null;
		}

		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set
			{
				if ( this.useFlatMode == value )
					return;
				this.useFlatMode = value;
				this.DirtyChildElements();
			}
		}

		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set
			{
				if ( this.useOsThemes == value )
					return;
				this.useOsThemes = value;
				this.DirtyChildElements();
			}
		}

		public AlphaBlendMode AlphaBlendMode
		{
			get { return this.alphaBlendMode; }
			set
			{
				if ( this.alphaBlendMode == value )
					return;
				this.alphaBlendMode = value;
				this.InvalidateControls();
			}
		}

		/// <summary>The application-styling role of the component (no style library is loaded here).</summary>
		public AppStyling.ComponentRole ComponentRole
		{
			get
			{
				if ( this.componentRole == null )
					this.componentRole = new AppStyling.ComponentRole( this );
				return this.componentRole;
			}
		}

		public bool IsUpdating { get { return this.updateCount > 0; } }

		public void BeginUpdate()
		{
			this.updateCount++;
		}

		/// <summary>Ends a BeginUpdate; the last one repaints the managed controls.</summary>
		public virtual void EndUpdate()
		{
			if ( this.updateCount == 0 )
				return;
			this.updateCount--;
			if ( this.updateCount == 0 )
			{
				this.DirtyChildElements();
				this.InvalidateControls();
			}
		}

		protected new bool DesignMode { get { return base.DesignMode; } }

		protected virtual void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		protected virtual void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			SubObjectPropChangeEventHandler handler = this.PropertyChanged;
			if ( handler != null )
				handler( new PropChangeInfo( this, propId, trigger ) );
		}

		protected abstract void ChangeControlsVisibleState();

		protected abstract void ChangeControlsEnabledState();

		protected abstract void DirtyChildElements();

		protected abstract void InvalidateControls();

		/// <summary>Called when a control managed by the component has been set up.</summary>
		protected virtual void ManagedControlInitialized( Control control )
		{
		}

		/// <summary>A managed control calls this once it is bound to the component (its owner is set).</summary>
		public void InitializeManagedControl( Control control )
		{
			this.ManagedControlInitialized( control );
		}
	}
}
