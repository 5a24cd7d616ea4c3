// Stand-in for Infragistics.Shared.SubObjectBase (vendor base library, not in the tree): only the members this tree calls.
// A settings object that tells its owner of property changes through SubObjectPropChanged.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Shared
{
	[Serializable]
	public abstract class SubObjectBase : IDisposable
	{
		protected object tagValue;
		private bool disposed;
		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;

		/// <summary>Raised when a property of this object (or of one of its sub-objects) changes.</summary>
		[field: NonSerialized]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		public object Tag
		{
			get { return this.tagValue; }
			set { this.tagValue = value; }
		}

		public bool Disposed { get { return this.disposed; } }

		/// <summary>A handler that forwards a sub-object's change notifications to OnSubObjectPropChanged.</summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( this.subObjectPropChangeHandler == null )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				return this.subObjectPropChangeHandler;
			}
		}

		protected bool HasListeners { get { return this.SubObjectPropChanged != null; } }

		protected virtual void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		protected virtual void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			SubObjectPropChangeEventHandler handler = this.SubObjectPropChanged;
			if ( handler != null )
				handler( new PropChangeInfo( this, propId, trigger ) );
		}

		/// <summary>Default: pass the sub-object's change on to this object's listeners.</summary>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( propChange.PropId, propChange );
		}

		public void Dispose()
		{
			if ( this.disposed )
				return;
			this.disposed = true;
			this.OnDispose();
			this.SubObjectPropChanged = null;
		}

		protected virtual void OnDispose()
		{
		}

		protected bool ShouldSerializeTag()
		{
			return this.tagValue != null;
		}

		protected void ResetTag()
		{
			this.tagValue = null;
		}

		protected void SerializeTag( SerializationInfo info )
		{
			if ( this.tagValue != null && this.tagValue.GetType().IsSerializable )
				info.AddValue( "Tag", this.tagValue );
		}

		protected void DeserializeTag( SerializationEntry entry )
		{
			this.tagValue = entry.Value;
		}
	}
}
