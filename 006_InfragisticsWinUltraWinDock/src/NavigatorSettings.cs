using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Text;
using Infragistics.Shared;

using Infragistics.Win;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinDock;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// This object contains properties to control the look and behavior of the mdi tab Previous/Next navigator UI
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NavigatorSettings : SubObjectBase, ISerializable, IDeserializationCallback
	{
		private const bool DEFAULT_ENABLED					= true;
		private const int DEFAULT_MAXCOLUMNS				= 4;
		private const int DEFAULT_MAXITEMSPERCOLUMN			= 15;
		private const bool DEFAULT_SHOWDESCRIPTIONAREA		= true;

		// Core
		bool					enabled							= NavigatorSettings.DEFAULT_ENABLED;

		// Appearances
		AppearanceHolder		appearanceHolder				= null;
		AppearanceHolder		itemAppearanceHolder			= null;
		AppearanceHolder		itemDescriptionAreaAppearanceHolder = null;
		AppearanceHolder		itemDescriptionBodyAppearanceHolder = null;
		AppearanceHolder		itemDescriptionHeaderAppearanceHolder = null;
		AppearanceHolder		listHeaderAppearanceHolder		= null;
		AppearanceHolder		selectedItemAppearanceHolder	= null;

		// Behavior
		int						maxItemsPerColumn				= NavigatorSettings.DEFAULT_MAXITEMSPERCOLUMN;
		string					mdiListCaption					= null;
		int						mdiListMaxColumns				= NavigatorSettings.DEFAULT_MAXCOLUMNS;
		string					paneListCaption					= null;
		int						paneListMaxColumns				= NavigatorSettings.DEFAULT_MAXCOLUMNS;
		bool					showDescriptionArea				= NavigatorSettings.DEFAULT_SHOWDESCRIPTIONAREA;

		// Associated dock manager
		UltraDockManager		manager							= null;
		
		/// <summary>
		/// Default constructor -- required for serialization
        /// </summary>
        public NavigatorSettings()
		{
		}

		/// <summary>
		/// Used for serialization. Initializes a new instance of NavigatorSettings from the specified serialization info.
		/// </summary>
		/// <param name="info">Object that holds all the data needed to serialize or deserialize a NavigatorSettings instance</param>
		/// <param name="context">Describes the source and destination of a given serialized stream and provides an additional caller-defined context</param>
		protected NavigatorSettings( SerializationInfo info, StreamingContext context )
		{
			//	Assign the default properties
			this.enabled = NavigatorSettings.DEFAULT_ENABLED;
			this.maxItemsPerColumn = NavigatorSettings.DEFAULT_MAXITEMSPERCOLUMN;
			this.mdiListMaxColumns = NavigatorSettings.DEFAULT_MAXCOLUMNS;
			this.paneListMaxColumns = NavigatorSettings.DEFAULT_MAXCOLUMNS;
			this.showDescriptionArea = NavigatorSettings.DEFAULT_SHOWDESCRIPTIONAREA;
			
			SerializationEntry entry;

			// Entries are matched by name in whatever order they arrive. Names with no case label
			// are skipped without error.
			SerializationInfoEnumerator siEnum = info.GetEnumerator();

			while (siEnum.MoveNext())
			{
				entry = siEnum.Current;
			
				switch ( entry.Name )
				{
					case "Appearance":
						// The current field value is passed as the fallback value, so a missing or
						// unreadable entry leaves the field as it was.
						this.appearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.appearanceHolder);
						break;
					case "Enabled":
						this.enabled = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.enabled);
						break;
					case "ItemAppearance":
						this.itemAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.itemAppearanceHolder);
						break;
					case "ItemDescriptionAreaAppearance":
						this.itemDescriptionAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.itemDescriptionAreaAppearanceHolder);
						break;
					case "ItemDescriptionBodyAppearance":
						this.itemDescriptionBodyAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.itemDescriptionBodyAppearanceHolder);
						break;
					case "ItemDescriptionHeaderAppearance":
						this.itemDescriptionHeaderAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.itemDescriptionHeaderAppearanceHolder);
						break;
					case "ListHeaderAppearance":
						this.listHeaderAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.listHeaderAppearanceHolder);
						break;
					case "MaxItemsPerColumn":
						this.maxItemsPerColumn = (int)Utils.DeserializeProperty(entry, typeof(int), this.maxItemsPerColumn);
						break;
					case "MdiListCaption":
						// The as cast keeps a null caption null, so a null field still means the
						// default caption is shown.
						this.mdiListCaption = Utils.DeserializeProperty(entry, typeof(string), this.mdiListCaption) as string;
						break;
					case "MdiListMaxColumns":
						this.mdiListMaxColumns = (int)Utils.DeserializeProperty(entry, typeof(int), this.mdiListMaxColumns);
						break;
					case "PaneListCaption":
						this.paneListCaption = Utils.DeserializeProperty(entry, typeof(string), this.paneListCaption) as string;
						break;
					case "PaneListMaxColumns":
						this.paneListMaxColumns = (int)Utils.DeserializeProperty(entry, typeof(int), this.paneListMaxColumns);
						break;
					case "SelectedItemAppearance":
						this.selectedItemAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.selectedItemAppearanceHolder);
						break;
					case "ShowDescriptionArea":
						this.showDescriptionArea = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.showDescriptionArea);
						break;
					case "Tag":
						// The tag uses the base class's own deserialization instead of
						// DeserializeProperty.
						DeserializeTag(entry);
						break;
				}
			}
		}

		/// <summary>
		/// Indicates if any property has a non-default value
		/// </summary>
		/// <returns>True if any property has a non-default value</returns>
        public bool ShouldSerialize()
        {
			// This list has to stay in step with the conditions in ISerializable.GetObjectData. If
			// a property is added to one and not the other, this check and the data that is
			// actually saved will disagree.
			return
				this.ShouldSerializeAppearance() ||
				!this.Enabled ||
				this.ShouldSerializeItemAppearance() ||
				this.ShouldSerializeItemDescriptionAreaAppearance() ||
				this.ShouldSerializeItemDescriptionBodyAppearance() ||
				this.ShouldSerializeItemDescriptionHeaderAppearance() ||
				this.ShouldSerializeListHeaderAppearance() ||
				this.MaxItemsPerColumn != NavigatorSettings.DEFAULT_MAXITEMSPERCOLUMN ||
				this.ShouldSerializeMdiListCaption() ||
				this.MdiListMaxColumns != NavigatorSettings.DEFAULT_MAXCOLUMNS ||
				this.ShouldSerializePaneListCaption() ||
				this.PaneListMaxColumns != NavigatorSettings.DEFAULT_MAXCOLUMNS ||
				this.ShouldSerializeSelectedItemAppearance() ||
				!this.ShowDescriptionArea ||
				this.ShouldSerializeTag();
        }

        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
        {
			this.ResetAppearance();
			this.Enabled = NavigatorSettings.DEFAULT_ENABLED;
			this.ResetItemAppearance();
			this.ResetItemDescriptionAreaAppearance();
			this.ResetItemDescriptionBodyAppearance();
			this.ResetItemDescriptionHeaderAppearance();
			this.ResetListHeaderAppearance();
			this.MaxItemsPerColumn = NavigatorSettings.DEFAULT_MAXITEMSPERCOLUMN;
			this.ResetMdiListCaption();
			this.MdiListMaxColumns = NavigatorSettings.DEFAULT_MAXCOLUMNS;
			this.ResetPaneListCaption();
			this.PaneListMaxColumns = NavigatorSettings.DEFAULT_MAXCOLUMNS;
			this.ResetSelectedItemAppearance();
			this.ShowDescriptionArea = NavigatorSettings.DEFAULT_SHOWDESCRIPTIONAREA;
			this.ResetTag();
        }

		/// <summary>
		/// Disposes of the object
		/// </summary>
		protected override void OnDispose()
		{
			// Dropping the manager reference here means that no later appearance getter call can
			// assign the manager's collection to a holder.
			this.manager = null;

			if ( null != this.appearanceHolder )
			{
				// The handler is detached before Reset, so resetting the holder does not send
				// change notifications back into this object while it is being disposed.
				this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearanceHolder.Reset();
				// Clearing the field makes HasAppearance false from here on. A later getter call
				// would create a new holder.
				this.appearanceHolder = null;
			}

			if ( null != this.itemAppearanceHolder )
			{
				this.itemAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.itemAppearanceHolder.Reset();
				this.itemAppearanceHolder = null;
			}

			if (null != this.itemDescriptionAreaAppearanceHolder)
			{
				this.itemDescriptionAreaAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.itemDescriptionAreaAppearanceHolder.Reset();
				this.itemDescriptionAreaAppearanceHolder = null;
			}

			if ( null != this.itemDescriptionBodyAppearanceHolder )
			{
				this.itemDescriptionBodyAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.itemDescriptionBodyAppearanceHolder.Reset();
				this.itemDescriptionBodyAppearanceHolder = null;
			}

			if (null != this.itemDescriptionHeaderAppearanceHolder)
			{
				this.itemDescriptionHeaderAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.itemDescriptionHeaderAppearanceHolder.Reset();
				this.itemDescriptionHeaderAppearanceHolder = null;
			}

			if ( null != this.listHeaderAppearanceHolder )
			{
				this.listHeaderAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.listHeaderAppearanceHolder.Reset();
				this.listHeaderAppearanceHolder = null;
			}

			if ( null != this.selectedItemAppearanceHolder )
			{
				this.selectedItemAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.selectedItemAppearanceHolder.Reset();
				this.selectedItemAppearanceHolder = null;
			}

			base.Dispose();
		}

		#region Base Class Implementation
		/// <summary>
		/// Called when serializing an instance. Post initialization begins
		/// </summary>
		/// <param name="info">Object that holds all the data needed to serialize or deserialize a NavigatorSettings instance</param>
		/// <param name="context">Contains contextual information regarding a given scope</param>
		/// <remarks>
		/// <p class="body">Note: if the instance serializes references to other objects that need to participate in deserialization via the OnDeserialization mechanism, only the <see cref="System.Runtime.Serialization.IDeserializationCallback.OnDeserialization"/> method's sender argument will behave as it's designed. The actual deserialized 'object' for which deserialization was initiated (e.g. this NavigatorSettings instance) will not.</p>
		/// <p class="body">Important: The common serialization pattern of invoking the SerializationInfo's AddValue method directly from an overriding implementation of the <see cref="System.Runtime.Serialization.SerializationInfo.AddValue"/> method that takes a string and The field or property value, without specifying a type or serialization format should be avoided as it will cause problems with typed enumerators, the serialization of null values for non string properties and the cross platform migration of serialized data (such as when using .NET Compact Framework in Pocket PC and desktop application scenarios). Instead, use the Infragistics.Shared.Serialization.Utils.SerializeProperty method for each property.</p>
		/// </remarks>
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// This method is intended to be overriden by other classes
		}

		/// <summary>
		/// Initializes this instance from the settings of the specified instance.
		/// </summary>
		/// <param name="source">The instance whose settings are copied</param>
		protected internal virtual void InitializeFrom( NavigatorSettings source )
		{
            // Reset runs first so that any property the source leaves at its default also returns
            // to its default here. Reset goes through the property setters and Reset methods, so
            // it can raise change notifications before any copying starts.
            this.Reset();

			// If the source instance is null then there is nothing to do
			if ( null == source )
				return;

			// Reading each appearance property below creates the matching holder if none exists
			// and subscribes it. The holder's InitializeFrom then always has a non-null target, so
			// the value stored in this variable is not used any further.
			AppearanceBase appearance;

			// Appearance
			//
			if ( source.HasAppearance )
			{
				// Use the property getter in case we don't have an appearance holder
				// to use as a basis for initializing from the source
				//
				appearance = this.Appearance;
				// The source holder is known to be non-null here, because HasAppearance on the
				// source returned true.
				this.appearanceHolder.InitializeFrom( source.appearanceHolder );
			}
			else if ( this.HasAppearance )
				this.appearanceHolder.Reset();

			// Item Appearance
			//
			if ( source.HasItemAppearance )
			{
				// Use the property getter in case we don't have an appearance holder
				// to use as a basis for initializing from the source
				//
				appearance = this.ItemAppearance;
				// Same pattern as Appearance: the getter call above guarantees that
				// itemAppearanceHolder is non-null before this line.
				this.itemAppearanceHolder.InitializeFrom( source.itemAppearanceHolder );
			}
			else if ( this.HasItemAppearance )
				this.itemAppearanceHolder.Reset();

			// Item Description Area Appearance
			//
			if ( source.HasItemDescriptionAreaAppearance )
			{
				// Use the property getter in case we don't have an appearance holder
				// to use as a basis for initializing from the source
				//
				appearance = this.ItemDescriptionAreaAppearance;
				// Same pattern: the getter call above guarantees that
				// itemDescriptionAreaAppearanceHolder is non-null here.
				this.itemDescriptionAreaAppearanceHolder.InitializeFrom( source.itemDescriptionAreaAppearanceHolder );
			}
			else if ( this.HasItemDescriptionAreaAppearance )
				this.itemDescriptionAreaAppearanceHolder.Reset();

			// Item Description Body Appearance
			//
			if ( source.HasItemDescriptionBodyAppearance )
			{
				// Use the property getter in case we don't have an appearance holder
				// to use as a basis for initializing from the source
				//
				appearance = this.ItemDescriptionBodyAppearance;
				// Same pattern: the getter call above guarantees that
				// itemDescriptionBodyAppearanceHolder is non-null here.
				this.itemDescriptionBodyAppearanceHolder.InitializeFrom( source.itemDescriptionBodyAppearanceHolder );
			}
			else if ( this.HasItemDescriptionBodyAppearance )
				this.itemDescriptionBodyAppearanceHolder.Reset();

			// Item Description Header Appearance
			//
			if ( source.HasItemDescriptionHeaderAppearance )
			{
				// Use the property getter in case we don't have an appearance holder
				// to use as a basis for initializing from the source
				//
				appearance = this.ItemDescriptionHeaderAppearance;
				// Same pattern: the getter call above guarantees that
				// itemDescriptionHeaderAppearanceHolder is non-null here.
				this.itemDescriptionHeaderAppearanceHolder.InitializeFrom( source.itemDescriptionHeaderAppearanceHolder );
			}
			else if ( this.HasItemDescriptionHeaderAppearance )
				this.itemDescriptionHeaderAppearanceHolder.Reset();

			// List Header Appearance
			//
			if ( source.HasListHeaderAppearance )
			{
				// Use the property getter in case we don't have an appearance holder
				// to use as a basis for initializing from the source
				//
				appearance = this.ListHeaderAppearance;
				// Same pattern: the getter call above guarantees that listHeaderAppearanceHolder
				// is non-null here.
				this.listHeaderAppearanceHolder.InitializeFrom( source.listHeaderAppearanceHolder );
			}
			else if ( this.HasListHeaderAppearance )
				this.listHeaderAppearanceHolder.Reset();

			// Selected Item Appearance
			//
			if ( source.HasSelectedItemAppearance )
			{
				// Use the property getter in case we don't have an appearance holder
				// to use as a basis for initializing from the source
				//
				appearance = this.SelectedItemAppearance;
				// Same pattern: the getter call above guarantees that selectedItemAppearanceHolder
				// is non-null here.
				this.selectedItemAppearanceHolder.InitializeFrom( source.selectedItemAppearanceHolder );
			}
			else if ( this.HasSelectedItemAppearance )
				this.selectedItemAppearanceHolder.Reset();

			// Misc properties
			//
			this.enabled = source.enabled;
			// These fields are copied directly, not through the property setters. That means no
			// change notification fires and no range check runs, so the source's values are taken
			// as they are. The caption fields are copied raw as well, so a null caption on the
			// source stays null here and still shows the default text.
			this.maxItemsPerColumn = source.maxItemsPerColumn;
			this.mdiListCaption = source.mdiListCaption;
			this.mdiListMaxColumns = source.mdiListMaxColumns;
			this.paneListCaption = source.paneListCaption;
			this.paneListMaxColumns = source.paneListMaxColumns;
			this.showDescriptionArea = source.showDescriptionArea;

			// The tag is only copied when the source has one. Otherwise the ResetTag call inside
			// Reset has already cleared it.
			if ( source.ShouldSerializeTag() )
				this.tagValue = source.Tag;
		}
		
		/// <summary>
		/// Called during deserializing. If any of the subobjects implement IDeserializationCallback interface then they should be called from within this method.
		/// </summary>
		/// <param name="sender">The object that initiated the callback. The functionality for this parameter is not implemented. Pass a null reference (Nothing in Visual Basic) when invoking the <see cref="System.Runtime.Serialization.IDeserializationCallback.OnDeserialization"/> method for nested objects.</param>
		/// <remarks>
		/// <p class="body">The common serialization pattern of invoking the SerializationInfo's AddValue method directly from an overriding implementation of the <see cref="SubObjectBase.GetObjectData"/> method that takes a string and the field or property value, without specifying a type or serialization format should be avoided as it will cause problems with typed enumerators, the serialization of null values for non string properties and the cross platform migration of serialized data (such as when using .NET Compact Framework in Pocket PC and desktop application scenarios). Instead, use the Infragistics.Shared.Serialization.Utils.SerializeProperty method for each property.</p>
		/// </remarks>
		protected virtual void OnDeserialization( object sender )
		{
		}

		/// <summary>
		/// Called by the IDeserializationCallback
		/// </summary>
		/// <param name="sender"></param>
		/// <remarks>
		/// <para class="note"><b>Note:</b> if the instance serializes references to other objects that need to participate in deserialization via the OnDeserialization mechanism, only the <see cref="System.Runtime.Serialization.IDeserializationCallback.OnDeserialization"/> method's sender argument will behave as it's designed. The actual deserialized 'object' for which deserialization was initiated (e.g. this <see cref="NavigatorSettings"/> instance) will not.</para>
		/// <para class="note"><b>Important:</b> The common serialization pattern of invoking the <see cref="System.Runtime.Serialization.SerializationInfo"/> AddValue method directly from an overriding implementation of the <see cref="System.Runtime.Serialization.ISerializable.GetObjectData"/> method that takes a string and The field or property value, without specifying a type or serialization format should be avoided as it will cause problems with typed enumerators, the serialization of null values for non string properties and the cross platform migration of serialized data (such as when using .NET Compact Framework in Pocket PC and desktop application scenarios). Instead, use the <see cref="Shared.Serialization.Utils.SerializeProperty"/> method for each property.</para>
		/// </remarks>
		void IDeserializationCallback.OnDeserialization( object sender )
		{
			// This is necessary because the subobjectpropchanged event is set to null 
			// in the AppearanceHolder.OnDeserialization
			if ( null != this.appearanceHolder )
				this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.itemAppearanceHolder )
				this.itemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.itemDescriptionAreaAppearanceHolder )
				this.itemDescriptionAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.itemDescriptionBodyAppearanceHolder )
				this.itemDescriptionBodyAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.itemDescriptionHeaderAppearanceHolder )
				this.itemDescriptionHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.listHeaderAppearanceHolder )
				this.listHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if ( null != this.selectedItemAppearanceHolder )
				this.selectedItemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			// The virtual hook runs only after all the holders are wired up, so a derived class
			// sees holders that already send change notifications.
			this.OnDeserialization( sender );
		}
		#endregion Base Class Implementation

		#region 2005 Vol 3 Serialization Functionality

		#region ISerializable.GetObjectData

		/// <summary>
		/// Each value is written only when it differs from its default, matching the checks in
		/// ShouldSerialize. The entry names written here must exactly match the case labels in the
		/// deserialization constructor, or the value is silently dropped on load.
		/// </summary>
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( ShouldSerializeAppearance() )
				Utils.SerializeProperty( info, "Appearance", this.appearanceHolder );

			// Enabled defaults to true, so it is written only when it is false.
			if ( !this.Enabled )
				Utils.SerializeProperty( info, "Enabled", this.enabled );

			if ( ShouldSerializeItemAppearance() )
				Utils.SerializeProperty( info, "ItemAppearance", this.itemAppearanceHolder );

			if ( ShouldSerializeItemDescriptionAreaAppearance() )
				Utils.SerializeProperty( info, "ItemDescriptionAreaAppearance", this.itemDescriptionAreaAppearanceHolder );

			if ( ShouldSerializeItemDescriptionBodyAppearance() )
				Utils.SerializeProperty( info, "ItemDescriptionBodyAppearance", this.itemDescriptionBodyAppearanceHolder );

			if ( ShouldSerializeItemDescriptionHeaderAppearance() )
				Utils.SerializeProperty( info, "ItemDescriptionHeaderAppearance", this.itemDescriptionHeaderAppearanceHolder );

			if ( ShouldSerializeListHeaderAppearance() )
				Utils.SerializeProperty( info, "ListHeaderAppearance", this.listHeaderAppearanceHolder );

			// The max-value properties are compared against the same constants that the
			// deserialization constructor falls back to. Values left at those defaults are not
			// written, and they come back as defaults on load.
			if ( this.MaxItemsPerColumn != NavigatorSettings.DEFAULT_MAXITEMSPERCOLUMN )
				Utils.SerializeProperty( info, "MaxItemsPerColumn", this.maxItemsPerColumn );

			// The check is on the raw field: a caption that was never set stays null and is not
			// written. A caption set explicitly is written even if its text equals the localized
			// default.
			if ( ShouldSerializeMdiListCaption() )
				Utils.SerializeProperty( info, "MdiListCaption", this.mdiListCaption );

			if ( this.MdiListMaxColumns != NavigatorSettings.DEFAULT_MAXCOLUMNS )
				Utils.SerializeProperty( info, "MdiListMaxColumns", this.mdiListMaxColumns );

			if ( ShouldSerializePaneListCaption() )
				Utils.SerializeProperty( info, "PaneListCaption", this.paneListCaption );

			if ( this.PaneListMaxColumns != NavigatorSettings.DEFAULT_MAXCOLUMNS )
				Utils.SerializeProperty( info, "PaneListMaxColumns", this.paneListMaxColumns );

			if ( ShouldSerializeSelectedItemAppearance() )
				Utils.SerializeProperty( info, "SelectedItemAppearance", this.selectedItemAppearanceHolder );

			// ShowDescriptionArea defaults to true, so it is written only when it is false.
			if ( !this.ShowDescriptionArea )
				Utils.SerializeProperty( info, "ShowDescriptionArea", this.showDescriptionArea );

			if ( ShouldSerializeTag() )
				SerializeTag( info );

			// The virtual hook runs after this class has written its own entries, so a derived
			// class adds its values to the same SerializationInfo.
			GetObjectData( info, context );
		}

		#endregion // ISerializable.GetObjectData

		#endregion // 2005 Vol 3 Serialization Functionality

		/// <summary>
		/// Associates the settings with the specified dock manager.
		/// </summary>
		/// <param name="manager">The owning dock manager</param>
		internal void InitControl( UltraDockManager manager )
		{
			this.manager = manager;
		}
		
		/// <summary>
		/// Returns or sets a AppearanceBase object that determines the attributes of the navigator.
		/// </summary>
		/// <seealso cref="HasAppearance"/>
		/// <seealso cref="ResetAppearance"/>
		[LocalizedDescription("LD_NavigatorSettings_P_Appearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearanceBase Appearance
		{
			get
			{
                // The getter creates the holder on first use and subscribes it. Reading this
                // property therefore always leaves appearanceHolder non-null, which InitializeFrom
                // relies on.
                if (null == this.appearanceHolder)
                {
                    this.appearanceHolder = new AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

				// Sets the appearance holder collection prior to returning the appearance holder's
				// Appearance instance.
				//
				if ( null != this.manager )
                    this.appearanceHolder.Collection = this.manager.Appearances;

                return this.appearanceHolder.Appearance;
			}
			set
			{
				// The assignment and the notification are skipped only when a holder already has
				// an appearance and that appearance is the same reference as value. With no
				// holder, or a holder that has no appearance yet, the assignment always goes
				// ahead, even if value is null.
				if ( null == this.appearanceHolder || !this.appearanceHolder.HasAppearance || value != this.appearanceHolder.Appearance )
				{
                    // This creates the holder the same way the getter does, so both paths leave it
                    // subscribed.
                    if ( null == this.appearanceHolder )
                    {
                        this.appearanceHolder = new AppearanceHolder();
                        this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

					if (null != this.manager)
						this.appearanceHolder.Collection = manager.Appearances;
					
					this.appearanceHolder.Appearance = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorAppearance);
				}
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether the AppearanceHolder has had an Appearance instance created for it.
		/// </summary>
		/// <seealso cref="Appearance"/>
		/// <seealso cref="ResetAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasAppearance 
		{
			// HasAppearance is false both when no holder exists and when the holder has no
			// appearance. Calling it never creates a holder.
			get { return null != this.appearanceHolder && this.appearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Determines if the Appearance property needs to be serialized.
		/// </summary>
		/// <returns>True if Appearance property needs to be serialized, otherwise false.</returns>
		/// <seealso cref="Appearance"/>
		/// <seealso cref="ResetAppearance"/>
		protected bool ShouldSerializeAppearance()
		{
			// The holder is checked for its own non-default content, so an appearance that exists
			// but only has defaults is not saved.
			return this.HasAppearance && this.appearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets Appearance to its default values.
		/// </summary>
		/// <seealso cref="Appearance"/>
		/// <seealso cref="HasAppearance"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAppearance()
		{
			// The notification only fires when there was an appearance to reset. On a fresh
			// instance, calling this method does nothing.
			if ( this.HasAppearance )
			{
				this.appearanceHolder.Reset();
				
				this.NotifyPropChange(PropertyIds.NavigatorAppearance);
			}
		}
		
		/// <summary>
		/// Indicates if the navigator is enabled.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the navigator is disabled then a user cannot navigate using the mdi tab navigator functionality but can still navigate thru mdi tabs and windows using the normal navigation functionality.</p>
		/// </remarks>
		[DefaultValue(NavigatorSettings.DEFAULT_ENABLED)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_NavigatorSettings_P_Enabled")]
		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				// Notification only fires on an actual change, so setting the current value is
				// silent.
				if (this.enabled != value)
				{
					this.enabled = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorEnabled);
				}
			}
		}
		
		/// <summary>
		/// Returns or sets the AppearanceBase object that determines the attributes of the navigator items.
		/// </summary>
		/// <seealso cref="HasItemAppearance"/>
		/// <seealso cref="ResetItemAppearance"/>
		[LocalizedDescription("LD_NavigatorSettings_P_ItemAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearanceBase ItemAppearance
		{
			get
			{
                // Lazy creation, the same as Appearance: the holder is created and subscribed on
                // first read.
                if (null == this.itemAppearanceHolder)
                {
                    this.itemAppearanceHolder = new AppearanceHolder();
                    this.itemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

				// Sets the appearance holder collection prior to returning the appearance holder's
				// Appearance instance.
				//
				if ( null != this.manager )
					this.itemAppearanceHolder.Collection = this.manager.Appearances;

                return this.itemAppearanceHolder.Appearance;
			}
			set
			{
				// The assignment is skipped only when the same appearance reference is already
				// held.
				if ( null == this.itemAppearanceHolder || !this.itemAppearanceHolder.HasAppearance || value != this.itemAppearanceHolder.Appearance )
				{
                    if ( null == this.itemAppearanceHolder )
                    {
                        this.itemAppearanceHolder = new AppearanceHolder();
                        this.itemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

					if (null != this.manager)
						this.itemAppearanceHolder.Collection = manager.Appearances;
					
					this.itemAppearanceHolder.Appearance = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorItemAppearance);
				}
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether the AppearanceHolder has had an Appearance instance created for it.
		/// </summary>
		/// <seealso cref="ItemAppearance"/>
		/// <seealso cref="ResetItemAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasItemAppearance 
		{
			get { return null != this.itemAppearanceHolder && this.itemAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Determines if the ItemAppearance property needs to be serialized.
		/// </summary>
		/// <returns>True if ItemAppearance property needs to be serialized, otherwise false.</returns>
		/// <seealso cref="ItemAppearance"/>
		/// <seealso cref="ResetItemAppearance"/>
		protected bool ShouldSerializeItemAppearance()
		{
			// The holder must exist, have an appearance, and report non-default content before
			// anything is saved.
			return this.HasItemAppearance && this.itemAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets ItemAppearance to its default values.
		/// </summary>
		/// <seealso cref="ItemAppearance"/>
		/// <seealso cref="HasItemAppearance"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetItemAppearance()
		{
			// No notification fires when no item appearance exists.
			if ( this.HasItemAppearance )
			{
				this.itemAppearanceHolder.Reset();
				
				this.NotifyPropChange(PropertyIds.NavigatorItemAppearance);
			}
		}
		
		/// <summary>
		/// Returns or sets a AppearanceBase object that determines the attributes of the item description area.
		/// </summary>
		/// <seealso cref="HasItemDescriptionAreaAppearance"/>
		/// <seealso cref="ResetItemDescriptionAreaAppearance"/>
		[LocalizedDescription("LD_NavigatorSettings_P_ItemDescriptionAreaAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearanceBase ItemDescriptionAreaAppearance
		{
			get
			{
                // Lazy creation, the same as Appearance.
                if (null == this.itemDescriptionAreaAppearanceHolder)
                {
                    this.itemDescriptionAreaAppearanceHolder = new AppearanceHolder();
                    this.itemDescriptionAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

				// Sets the appearance holder collection prior to returning the appearance holder's
				// Appearance instance.
				//
				if ( null != this.manager )
                    this.itemDescriptionAreaAppearanceHolder.Collection = this.manager.Appearances;

                return this.itemDescriptionAreaAppearanceHolder.Appearance;
			}
			set
			{
				// The assignment is skipped only when the same appearance reference is already
				// held.
				if ( null == this.itemDescriptionAreaAppearanceHolder || !this.itemDescriptionAreaAppearanceHolder.HasAppearance || value != this.itemDescriptionAreaAppearanceHolder.Appearance )
				{
                    if ( null == this.itemDescriptionAreaAppearanceHolder )
                    {
                        this.itemDescriptionAreaAppearanceHolder = new AppearanceHolder();
                        this.itemDescriptionAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

					if (null != this.manager)
						this.itemDescriptionAreaAppearanceHolder.Collection = manager.Appearances;
					
					this.itemDescriptionAreaAppearanceHolder.Appearance = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionAreaAppearance);
				}
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether the AppearanceHolder has had an Appearance instance created for it.
		/// </summary>
		/// <seealso cref="ItemDescriptionAreaAppearance"/>
		/// <seealso cref="ResetItemDescriptionAreaAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasItemDescriptionAreaAppearance 
		{
			get { return null != this.itemDescriptionAreaAppearanceHolder && this.itemDescriptionAreaAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Determines if the ItemDescriptionAreaAppearance property needs to be serialized.
		/// </summary>
		/// <returns>True if ItemDescriptionAreaAppearance property needs to be serialized, otherwise false.</returns>
		/// <seealso cref="ItemDescriptionAreaAppearance"/>
		/// <seealso cref="ResetItemDescriptionAreaAppearance"/>
		protected bool ShouldSerializeItemDescriptionAreaAppearance()
		{
			// The holder must exist, have an appearance, and report non-default content.
			return this.HasItemDescriptionAreaAppearance && this.itemDescriptionAreaAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets ItemDescriptionAreaAppearance to its default values.
		/// </summary>
		/// <seealso cref="ItemDescriptionAreaAppearance"/>
		/// <seealso cref="HasItemDescriptionAreaAppearance"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetItemDescriptionAreaAppearance()
		{
			// No notification fires when no appearance exists.
			if ( this.HasItemDescriptionAreaAppearance )
			{
				this.itemDescriptionAreaAppearanceHolder.Reset();
				
				this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionAreaAppearance);
			}
		}

		/// <summary>
		/// Returns or sets a AppearanceBase object that determines the attributes of the item description area body.
		/// </summary>
		/// <seealso cref="HasItemDescriptionBodyAppearance"/>
		/// <seealso cref="ResetItemDescriptionBodyAppearance"/>
		[LocalizedDescription("LD_NavigatorSettings_P_ItemDescriptionBodyAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearanceBase ItemDescriptionBodyAppearance
		{
			get
			{
                // Lazy creation, the same as Appearance.
                if (null == this.itemDescriptionBodyAppearanceHolder)
                {
                    this.itemDescriptionBodyAppearanceHolder = new AppearanceHolder();
                    this.itemDescriptionBodyAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

				// Sets the appearance holder collection prior to returning the appearance holder's
				// Appearance instance.
				//
				if ( null != this.manager )
                    this.itemDescriptionBodyAppearanceHolder.Collection = this.manager.Appearances;

                return this.itemDescriptionBodyAppearanceHolder.Appearance;
			}
			set
			{
				// The assignment is skipped only when the same appearance reference is already
				// held.
				if ( null == this.itemDescriptionBodyAppearanceHolder || !this.itemDescriptionBodyAppearanceHolder.HasAppearance || value != this.itemDescriptionBodyAppearanceHolder.Appearance )
				{
                    if ( null == this.itemDescriptionBodyAppearanceHolder )
                    {
                        this.itemDescriptionBodyAppearanceHolder = new AppearanceHolder();
                        this.itemDescriptionBodyAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

					if (null != this.manager)
						this.itemDescriptionBodyAppearanceHolder.Collection = manager.Appearances;
					
					this.itemDescriptionBodyAppearanceHolder.Appearance = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionBodyAppearance);
				}
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether the AppearanceHolder has had an Appearance instance created for it.
		/// </summary>
		/// <seealso cref="ItemDescriptionBodyAppearance"/>
		/// <seealso cref="ResetItemDescriptionBodyAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasItemDescriptionBodyAppearance 
		{
			get { return null != this.itemDescriptionBodyAppearanceHolder && this.itemDescriptionBodyAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Determines if the ItemDescriptionBodyAppearance property needs to be serialized.
		/// </summary>
		/// <returns>True if ItemDescriptionBodyAppearance property needs to be serialized, otherwise false.</returns>
		/// <seealso cref="ItemDescriptionBodyAppearance"/>
		/// <seealso cref="ResetItemDescriptionBodyAppearance"/>
		protected bool ShouldSerializeItemDescriptionBodyAppearance()
		{
			// The holder must exist, have an appearance, and report non-default content.
			return this.HasItemDescriptionBodyAppearance && this.itemDescriptionBodyAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets ItemDescriptionBodyAppearance to its default values.
		/// </summary>
		/// <seealso cref="ItemDescriptionBodyAppearance"/>
		/// <seealso cref="HasItemDescriptionBodyAppearance"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetItemDescriptionBodyAppearance()
		{
			// No notification fires when no appearance exists.
			if ( this.HasItemDescriptionBodyAppearance )
			{
				this.itemDescriptionBodyAppearanceHolder.Reset();
				
				this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionBodyAppearance);
			}
		}
		
		/// <summary>
		/// Returns or sets a AppearanceBase object that determines the attributes of the item description area header.
		/// </summary>
		/// <seealso cref="HasItemDescriptionHeaderAppearance"/>
		/// <seealso cref="ResetItemDescriptionHeaderAppearance"/>
		[LocalizedDescription("LD_NavigatorSettings_P_ItemDescriptionHeaderAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearanceBase ItemDescriptionHeaderAppearance
		{
			get
			{
                // Lazy creation, the same as Appearance.
                if (null == this.itemDescriptionHeaderAppearanceHolder)
                {
                    this.itemDescriptionHeaderAppearanceHolder = new AppearanceHolder();
                    this.itemDescriptionHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

				// Sets the appearance holder collection prior to returning the appearance holder's
				// Appearance instance.
				//
				if ( null != this.manager )
                    this.itemDescriptionHeaderAppearanceHolder.Collection = this.manager.Appearances;

                return this.itemDescriptionHeaderAppearanceHolder.Appearance;
			}
			set
			{
				// The assignment is skipped only when the same appearance reference is already
				// held.
				if ( null == this.itemDescriptionHeaderAppearanceHolder || !this.itemDescriptionHeaderAppearanceHolder.HasAppearance || value != this.itemDescriptionHeaderAppearanceHolder.Appearance )
				{
                    if ( null == this.itemDescriptionHeaderAppearanceHolder )
                    {
                        this.itemDescriptionHeaderAppearanceHolder = new AppearanceHolder();
                        this.itemDescriptionHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

					if (null != this.manager)
						this.itemDescriptionHeaderAppearanceHolder.Collection = manager.Appearances;
					
					this.itemDescriptionHeaderAppearanceHolder.Appearance = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionHeaderAppearance);
				}
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether the AppearanceHolder has had an Appearance instance created for it.
		/// </summary>
		/// <seealso cref="ItemDescriptionHeaderAppearance"/>
		/// <seealso cref="ResetItemDescriptionHeaderAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasItemDescriptionHeaderAppearance 
		{
			get { return null != this.itemDescriptionHeaderAppearanceHolder && this.itemDescriptionHeaderAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Determines if the ItemDescriptionHeaderAppearance property needs to be serialized.
		/// </summary>
		/// <returns>True if ItemDescriptionHeaderAppearance property needs to be serialized, otherwise false.</returns>
		/// <seealso cref="ItemDescriptionHeaderAppearance"/>
		/// <seealso cref="ResetItemDescriptionHeaderAppearance"/>
		protected bool ShouldSerializeItemDescriptionHeaderAppearance()
		{
			// The holder must exist, have an appearance, and report non-default content.
			return this.HasItemDescriptionHeaderAppearance && this.itemDescriptionHeaderAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets ItemDescriptionHeaderAppearance to its default values.
		/// </summary>
		/// <seealso cref="ItemDescriptionHeaderAppearance"/>
		/// <seealso cref="HasItemDescriptionHeaderAppearance"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetItemDescriptionHeaderAppearance()
		{
			// No notification fires when no appearance exists.
			if ( this.HasItemDescriptionHeaderAppearance )
			{
				this.itemDescriptionHeaderAppearanceHolder.Reset();
				
				this.NotifyPropChange(PropertyIds.NavigatorItemDescriptionHeaderAppearance);
			}
		}

		/// <summary>
		/// Returns or sets a AppearanceBase object that determines the attributes of the list header.
		/// </summary>
		/// <seealso cref="HasListHeaderAppearance"/>
		/// <seealso cref="ResetListHeaderAppearance"/>
		[LocalizedDescription("LD_NavigatorSettings_P_ListHeaderAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearanceBase ListHeaderAppearance
		{
			get
			{
                // Lazy creation, the same as Appearance.
                if (null == this.listHeaderAppearanceHolder)
                {
                    this.listHeaderAppearanceHolder = new AppearanceHolder();
                    this.listHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

				// Sets the appearance holder collection prior to returning the appearance holder's
				// Appearance instance.
				//
				if ( null != this.manager )
                    this.listHeaderAppearanceHolder.Collection = this.manager.Appearances;

                return this.listHeaderAppearanceHolder.Appearance;
			}
			set
			{
				// The assignment is skipped only when the same appearance reference is already
				// held.
				if ( null == this.listHeaderAppearanceHolder || !this.listHeaderAppearanceHolder.HasAppearance || value != this.listHeaderAppearanceHolder.Appearance )
				{
                    if ( null == this.listHeaderAppearanceHolder )
                    {
                        this.listHeaderAppearanceHolder = new AppearanceHolder();
                        this.listHeaderAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

					if (null != this.manager)
						this.listHeaderAppearanceHolder.Collection = manager.Appearances;
					
					this.listHeaderAppearanceHolder.Appearance = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorListHeaderAppearance);
				}
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether the AppearanceHolder has had an Appearance instance created for it.
		/// </summary>
		/// <seealso cref="ListHeaderAppearance"/>
		/// <seealso cref="ResetListHeaderAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasListHeaderAppearance 
		{
			get { return null != this.listHeaderAppearanceHolder && this.listHeaderAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Determines if the ListHeaderAppearance property needs to be serialized.
		/// </summary>
		/// <returns>True if ListHeaderAppearance property needs to be serialized, otherwise false.</returns>
		/// <seealso cref="ListHeaderAppearance"/>
		/// <seealso cref="ResetListHeaderAppearance"/>
		protected bool ShouldSerializeListHeaderAppearance()
		{
			// The holder must exist, have an appearance, and report non-default content.
			return this.HasListHeaderAppearance && this.listHeaderAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets ListHeaderAppearance to its default values.
		/// </summary>
		/// <seealso cref="ListHeaderAppearance"/>
		/// <seealso cref="HasListHeaderAppearance"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetListHeaderAppearance()
		{
			// No notification fires when no appearance exists.
			if ( this.HasListHeaderAppearance )
			{
				this.listHeaderAppearanceHolder.Reset();
				
				this.NotifyPropChange(PropertyIds.NavigatorListHeaderAppearance);
			}
		}
		
		/// <summary>
		/// Returns or sets the maximum number of items per column for navigator lists.
		/// </summary>
		/// <remarks>
		/// <p class="body">Note: The property is applied to the column layout for both the list with MDI windows and also for the list with non-document panes bound to the same side.</p>
		/// </remarks>
		[DefaultValue(NavigatorSettings.DEFAULT_MAXITEMSPERCOLUMN)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_NavigatorSettings_P_MaxItemsPerColumn")]
		public int MaxItemsPerColumn
		{
			get
			{
				return this.maxItemsPerColumn;
			}
			set
			{
				// The equality check comes before the range check. Assigning the current value
				// never throws and never notifies.
				if ( this.maxItemsPerColumn == value )
					return;

                // Zero and negative values are rejected with ArgumentOutOfRangeException, and the
                // stored value stays unchanged. The smallest accepted value is 1.
                if (value < 1)
                {
                    string strException = SR.GetString("LE_NavigatorSettings_MaxItemsPerColumn_OutOfRange");
                    throw new System.ArgumentOutOfRangeException("MaxItemsPerColumn", strException);
                }

				this.maxItemsPerColumn = value;

				this.NotifyPropChange(PropertyIds.NavigatorMaxItemsPerColumn);
			}
		}

		/// <summary>
		/// Returns or sets the caption to be displayed in the navigator list of MDI windows.
		/// </summary>
		/// <remarks>
		/// <p class="body">Note: If the property is set to null, the default caption is displayed.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_NavigatorSettings_P_MdiListCaption")]
		public string MdiListCaption
		{
			get
			{
				// A null field means the localized default caption is used. This getter therefore
				// never returns null, even though the stored field can be null.
				if ( null == this.mdiListCaption )
					return SR.GetString("NavigatorDefaultMdiListCaption");
				
				return this.mdiListCaption;
			}
			set
			{
				// The comparison is against the raw field, not the getter. Assigning null when the
				// field is already null does nothing, but assigning the default text explicitly
				// stores it and marks the caption for saving.
				if ( this.mdiListCaption == value )
					return;

				this.mdiListCaption = value;

				this.NotifyPropChange(PropertyIds.NavigatorMdiListCaption);
			}
		}

		/// <summary>
		/// Called to determine whether to persist the MdiListCaption property
		/// </summary>
		/// <returns>If the value is other than the default</returns>
		protected bool ShouldSerializeMdiListCaption()
		{
			// The check is on the raw field: any non-null caption counts as set, including an
			// empty string.
			return null != this.mdiListCaption;
		}

		/// <summary>
		/// Resets the MdiListCaption property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetMdiListCaption()
		{
			// Resetting goes through the setter, so a notification fires only if a caption was
			// actually stored.
			this.MdiListCaption = null;
		}

		/// <summary>
		/// Returns or sets the maximum number of columns in the navigator list of MDI windows.
		/// </summary>
		/// <remarks>
		/// <p class="body">Note: If the value of MdiListMaxColumns property is reached and there are more MDI windows then the navigator list will display vertical scrollbar for the items in it.</p>
		/// </remarks>
		[DefaultValue(NavigatorSettings.DEFAULT_MAXCOLUMNS)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_NavigatorSettings_P_MdiListMaxColumns")]
		public int MdiListMaxColumns
		{
			get
			{
				return this.mdiListMaxColumns;
			}
			set
			{
				if ( this.mdiListMaxColumns == value )
					return;

                // Values below 1 are rejected, and the stored column count is left unchanged.
                if (value < 1)
                {
                    string strException = SR.GetString("LE_NavigatorSettings_MdiListMaxColumns_OutOfRange");
                    throw new System.ArgumentOutOfRangeException("MdiListMaxColumns", strException);
                }

				this.mdiListMaxColumns = value;

				this.NotifyPropChange(PropertyIds.NavigatorMdiListMaxColumns);
			}
		}

		/// <summary>
		/// Returns or sets the caption to be displayed in the navigator list of panes.
		/// </summary>
		/// <remarks>
		/// <p class="body">Note: If the property is set to null, the default caption is displayed.</p>
		/// </remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_NavigatorSettings_P_PaneListCaption")]
		public string PaneListCaption
		{
			get
			{
				// A null field means the localized default pane caption is used. This getter never
				// returns null.
				if ( null == this.paneListCaption )
					return SR.GetString("NavigatorDefaultPaneListCaption");
				
				return this.paneListCaption;
			}
			set
			{
				// The comparison is against the raw field. An explicit caption equal to the
				// default text is still stored and saved.
				if ( this.paneListCaption == value )
					return;

                this.paneListCaption = value;

				this.NotifyPropChange(PropertyIds.NavigatorPaneListCaption);
			}
		}

		/// <summary>
		/// Called to determine whether to persist the PaneListCaption property
		/// </summary>
		/// <returns>If the value is other than the default</returns>
		protected bool ShouldSerializePaneListCaption()
		{
			// Any non-null pane caption counts as set, including an empty string.
			return null != this.paneListCaption;
		}

		/// <summary>
		/// Resets the PaneListCaption property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetPaneListCaption()
		{
			// Resetting goes through the setter, so a notification fires only if a caption was
			// stored.
			this.PaneListCaption = null;
		}

		/// <summary>
		/// Returns or sets the maximum number of columns in the navigator list of panes.
		/// </summary>
		/// <remarks>
		/// <p class="body">Note: If the value of PaneListMaxColumns property is reached and there are more panes (non-document windows) then the navigator list will display vertical scrollbar for the items in it.</p>
		/// </remarks>
		[DefaultValue(NavigatorSettings.DEFAULT_MAXCOLUMNS)]
		[LocalizedDescription("LD_NavigatorSettings_P_PaneListMaxColumns")]
		[LocalizedCategory("LC_Behavior")]
		public int PaneListMaxColumns
		{
			get
			{
				return this.paneListMaxColumns;
			}
			set
			{
				if ( this.paneListMaxColumns == value )
					return;

                // Values below 1 are rejected, and the stored column count is left unchanged.
                if (value < 1)
                {
                    string strException = SR.GetString("LE_NavigatorSettings_PaneListMaxColumns_OutOfRange");
                    throw new System.ArgumentOutOfRangeException("PaneListMaxColumns", strException);
                }

				this.paneListMaxColumns = value;

				this.NotifyPropChange(PropertyIds.NavigatorPaneListMaxColumns);
			}
		}

		/// <summary>
		/// Returns or sets a AppearanceBase object that determines the attributes of the selected navigator item.
		/// </summary>
		/// <seealso cref="HasSelectedItemAppearance"/>
		/// <seealso cref="ResetSelectedItemAppearance"/>
		[LocalizedDescription("LD_NavigatorSettings_P_SelectedItemAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearanceBase SelectedItemAppearance
		{
			get
			{
                // Lazy creation, the same as Appearance.
                if (null == this.selectedItemAppearanceHolder)
                {
                    this.selectedItemAppearanceHolder = new AppearanceHolder();
                    this.selectedItemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

				// Sets the appearance holder collection prior to returning the appearance holder's
				// Appearance instance.
				//
				if ( null != this.manager )
                    this.selectedItemAppearanceHolder.Collection = this.manager.Appearances;

                return this.selectedItemAppearanceHolder.Appearance;
			}
			set
			{
				// The assignment is skipped only when the same appearance reference is already
				// held.
				if ( null == this.selectedItemAppearanceHolder || !this.selectedItemAppearanceHolder.HasAppearance || value != this.selectedItemAppearanceHolder.Appearance )
				{
                    if ( null == this.selectedItemAppearanceHolder )
                    {
                        this.selectedItemAppearanceHolder = new AppearanceHolder();
                        this.selectedItemAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

					if (null != this.manager)
						this.selectedItemAppearanceHolder.Collection = manager.Appearances;
					
					this.selectedItemAppearanceHolder.Appearance = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorSelectedItemAppearance);
				}
			}
		}

		/// <summary>
		/// Returns a boolean value indicating whether the AppearanceHolder has had an Appearance instance created for it.
		/// </summary>
		/// <seealso cref="SelectedItemAppearance"/>
		/// <seealso cref="ResetSelectedItemAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasSelectedItemAppearance 
		{
			get { return null != this.selectedItemAppearanceHolder && this.selectedItemAppearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// Determines if the SelectedItemAppearance property needs to be serialized.
		/// </summary>
		/// <returns>True if SelectedItemAppearance property needs to be serialized, otherwise false.</returns>
		/// <seealso cref="SelectedItemAppearance"/>
		/// <seealso cref="ResetSelectedItemAppearance"/>
		protected bool ShouldSerializeSelectedItemAppearance()
		{
			// The holder must exist, have an appearance, and report non-default content.
			return this.HasSelectedItemAppearance && this.selectedItemAppearanceHolder.ShouldSerialize();
		}

		/// <summary>
		/// Resets SelectedItemAppearance to its default values.
		/// </summary>
		/// <seealso cref="SelectedItemAppearance"/>
		/// <seealso cref="HasSelectedItemAppearance"/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSelectedItemAppearance()
		{
			// No notification fires when no appearance exists.
			if ( this.HasSelectedItemAppearance )
			{
				this.selectedItemAppearanceHolder.Reset();
				
				this.NotifyPropChange(PropertyIds.NavigatorSelectedItemAppearance);
			}
		}
		
		/// <summary>
		/// Indicates if the item description area should be displayed.
		/// </summary>
		/// <remarks>
		/// <p class="body">If this property is true then the item description area is displayed when the mouse is hovering over an item in the navigator list.</p>
		/// </remarks>
		[DefaultValue(NavigatorSettings.DEFAULT_SHOWDESCRIPTIONAREA)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_NavigatorSettings_P_ShowDescriptionArea")]
		public bool ShowDescriptionArea
		{
			get
			{
				return this.showDescriptionArea;
			}
			set
			{
				// Notification only fires on an actual change.
				if (this.showDescriptionArea != value)
				{
					this.showDescriptionArea = value;
					
					this.NotifyPropChange(PropertyIds.NavigatorShowDescriptionArea);
				}
			}
		}
	}
}
