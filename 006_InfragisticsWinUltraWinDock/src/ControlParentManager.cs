/*
 * Tracks a control and each of its ancestors, raising ParentChainChanged when any of them is
 * reparented or disposed and ParentChainVisibleChanged when any of them changes visibility. Push
 * walks upward through Utilities.GetParent, hooking three events on every control and stacking it,
 * and Pop unhooks each control as it removes it. On a change the stack is popped down to the
 * affected control and rebuilt from there before the event fires.
 */
#region Using directives

using System;
using System.Collections;
using System.Windows.Forms;


#endregion Using directives

namespace Infragistics.Win.UltraWinDock
{
	internal class ControlParentManager
	{
		#region Events
				
		internal event ControlEventHandler ParentChainChanged;
		internal event ControlEventHandler ParentChainVisibleChanged;

		#endregion // Events
		
		#region Constructor

		internal ControlParentManager(Control rootControl)
		{
			this.Push(rootControl);
		}

		internal ControlParentManager()
		{
		}
		#endregion // Constructor

		#region Member Variables
		
		/// <summary>
		/// The root sits at the bottom and the outermost ancestor on top: for root R in panel P in
		/// form F, the stack holds R, P, F with F on top.
		/// </summary>
		private Stack				parentChain = new Stack(5);
		#endregion // Member Variables
		
		#region Methods
		
		#region Internal Methods		
		
		#region Clear
		internal void Clear()
		{
			this.Pop(null);
		}
		#endregion // Clear
		
		#region Initialize
		internal void Initialize(Control rootControl)
		{
			this.Clear();
			
			this.Push(rootControl);
		}
		#endregion // Initialize

		#endregion // Internal Methods		
		
		#region Private Methods		
		
		#region OnParentChanged
		private void OnParentChanged(object sender, EventArgs e)
		{
			Control control = sender as Control;

			// Pops this control and every ancestor above it, then re-pushes it to hook its new
			// parent chain; a control that is not on the stack causes the loop to empty the stack.
			this.Pop(control);
			
			this.Push(control);
			
			if (this.ParentChainChanged != null)
				this.ParentChainChanged(this, new ControlEventArgs(control));
		}
		#endregion // OnParentChanged
		
		#region OnParentDisposed
		private void OnParentDisposed(object sender, EventArgs e)
		{
			Control control = sender as Control;

			this.Pop(control);

			// At this point the parent is disposed so the Parent property will
			// return null which will cause us to remove the item from the parentChain.
			// As a result, we need to push it back on again so we can continue to monitor
			// changes relative to the other controls in the chain
			this.Push(this.Pop());

			if (this.ParentChainChanged != null)
				this.ParentChainChanged(this, new ControlEventArgs(control));
		}
		#endregion // OnParentDisposed
		
		#region OnParentVisibleChanged
		private void OnParentVisibleChanged(object sender, EventArgs e)
		{
			if (this.ParentChainVisibleChanged != null)
				this.ParentChainVisibleChanged(this, new ControlEventArgs(sender as Control));
		}
		#endregion // OnParentVisibleChanged
		
		#region Push		
		private void Push(Control ctrl)
		{
			if (ctrl == null)
				return ;

			this.PushHelper(ctrl);
		}

		private void PushHelper(Control ctrl)
		{
			if (ctrl == null)
				return;
			
			ctrl.ParentChanged += new EventHandler(this.OnParentChanged);
			ctrl.Disposed += new EventHandler(this.OnParentDisposed);
			ctrl.VisibleChanged += new EventHandler(this.OnParentVisibleChanged);

			this.parentChain.Push(ctrl);

			this.PushHelper(Utilities.GetParent(ctrl));
		}
		
		#endregion // Push	
		
		#region Pop		
		private void Pop(Control parent)
		{
			// Popping includes parent itself; a null parent, as Clear passes, empties the stack.
			for ( Control c = this.Pop( ); c != null && c != parent; c = this.Pop( ) ) { }
		}


		private Control Pop()
		{
			if (this.parentChain.Count > 0)
			{
				// Each pop detaches the handlers PushHelper attached, so removed controls stop
				// reporting.
				Control control = this.parentChain.Pop() as Control;

				control.ParentChanged -= new EventHandler(this.OnParentChanged);
				control.Disposed -= new EventHandler(this.OnParentDisposed);
				control.VisibleChanged -= new EventHandler(this.OnParentVisibleChanged);

				return control;
			}

			return null;
		}
		#endregion // Pop
		
		#endregion // Private Methods		
		
		#endregion // Methods
	}
}
