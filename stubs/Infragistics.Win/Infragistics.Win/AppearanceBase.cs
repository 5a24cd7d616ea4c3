// Stand-in for Infragistics.Win.AppearanceBase, AppearanceHolder and AppearancesCollection (vendor base library, not in the tree): only the members this tree calls.
using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>The base of appearances: a sub-object whose set properties can be merged into resolved data.</summary>
	[Serializable]
	public abstract class AppearanceBase : SubObjectBase
	{
		public abstract void MergeData( ref AppearanceData data, ref AppearancePropFlags requestedProps );
	}

	/// <summary>Holds an owner's appearance, created on first use; the owner listens to it through SubObjectPropChanged.</summary>
	[Serializable]
	public class AppearanceHolder : SubObjectBase
	{
		private AppearanceBase appearance;
		[NonSerialized]
		private AppearancesCollection collection;

		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.SetAppearance( new Appearance() );
				return this.appearance;
			}
			set
			{
				if ( this.appearance == value )
					return;
				this.SetAppearance( value );
			}
		}

		public bool HasAppearance { get { return this.appearance != null; } }

		/// <summary>The collection of shared appearances the holder resolves against.</summary>
		public AppearancesCollection Collection
		{
			get { return this.collection; }
			set { this.collection = value; }
		}

		/// <summary>The appearance that is in effect (null when none was made).</summary>
		public AppearanceBase RootAppearance { get { return this.appearance; } }

		public bool ShouldSerialize()
		{
			return this.appearance != null;
		}

		public void Reset()
		{
			this.SetAppearance( null );
		}

		/// <summary>Takes on the appearance of another holder.</summary>
		public void InitializeFrom( AppearanceHolder source )
		{
			this.SetAppearance( source != null ? source.appearance : null );
			if ( source != null && source.collection != null )
				this.collection = source.collection;
		}

		/// <summary>Called after deserializing: listens again to the appearance read back.</summary>
		public void OnDeserialization()
		{
			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		private void SetAppearance( AppearanceBase value )
		{
			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.appearance = value;
			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange( AppearanceHolderPropId.Appearance );
		}

		protected override void OnDispose()
		{
			if ( this.appearance != null )
				this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.appearance = null;
		}
	}

	/// <summary>Property ids raised by the appearance holder.</summary>
	public enum AppearanceHolderPropId
	{
		Appearance,
	}

	/// <summary>The shared appearances of a component.</summary>
	[Serializable]
	public class AppearancesCollection : SubObjectBase, IEnumerable
	{
		private readonly ArrayList items = new ArrayList();
		[NonSerialized]
		private object owner;

		public AppearancesCollection( object owner )
		{
			this.owner = owner;
		}

		public int Count { get { return this.items.Count; } }

		public AppearanceBase this[ int index ] { get { return (AppearanceBase)this.items[ index ]; } }

		public AppearanceBase Add( AppearanceBase appearance )
		{
			this.items.Add( appearance );
			appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange( AppearanceHolderPropId.Appearance );
			return appearance;
		}

		/// <summary>Binds the collection to its owner (after deserializing).</summary>
		public void Initialize( object owner )
		{
			this.owner = owner;
		}

		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		protected override void OnDispose()
		{
			foreach ( AppearanceBase appearance in this.items )
				appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.items.Clear();
		}
	}
}
