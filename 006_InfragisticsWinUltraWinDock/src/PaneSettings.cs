using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Collections;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// An object that contains properties for customizing
	/// the behavior and appearance of UltraDockablePane and UltraSlidingPane objects.
	/// </summary>
	[
	Serializable(),
	TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
	]
	public class PaneSettings : SubObjectBase, ISerializable
			, IDeserializationCallback
	{

		internal const int						PaddingDefault	= -1;
		private const int						PaddingMinimum	= -1;

		internal const int						TabWidthDefault = -1;
		private const int						TabWidthMinimum = -1;

        private Infragistics.Win.AppearanceHolder selectedTabAppearanceHolder;
        private Infragistics.Win.AppearanceHolder selectedSlidingGroupAppearanceHolder;
		

		#region Member Variables

		private static System.Collections.Hashtable		propertyIds		= null;

		private UltraDockManager						manager			= null;
		private Infragistics.Win.AppearanceHolder		appearanceHolder = null;
		private Infragistics.Win.AppearanceHolder		activeCaptionAppearanceHolder = null;
		private Infragistics.Win.AppearanceHolder		activePaneAppearanceHolder = null;
		private Infragistics.Win.AppearanceHolder		activeTabAppearanceHolder = null;
		private Infragistics.Win.DefaultableBoolean		allowPin				= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowDragging			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowDockLeft			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowDockTop			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowDockRight			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowDockBottom			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowClose				= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowFloating			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowMaximize			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowMinimize			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowResize				= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.UIElementBorderStyle 	borderStylePane			= Infragistics.Win.UIElementBorderStyle.Default;	
		private Infragistics.Win.UIElementBorderStyle 	borderStyleCaption		= Infragistics.Win.UIElementBorderStyle.Default;
		private Infragistics.Win.AppearanceHolder		captionAppearanceHolder = null;
		private Infragistics.Win.AppearanceHolder		hotTrackingCaptionAppearanceHolder = null;
		private Infragistics.Win.AppearanceHolder		hotTrackingTabAppearanceHolder = null;
		private Infragistics.Win.DefaultableBoolean		showCaption				= Infragistics.Win.DefaultableBoolean.Default;
		private int										paddingLeft				= PaddingDefault;
		private int										paddingRight			= PaddingDefault;
		private int										paddingTop				= PaddingDefault;
		private int										paddingBottom			= PaddingDefault;		
		private Infragistics.Win.AppearanceHolder		paneAppearanceHolder	= null;
		private Infragistics.Win.AppearanceHolder		tabAppearanceHolder		= null;
		private int										tabWidth				= TabWidthDefault;
		
		private Infragistics.Win.AppearanceHolder		activeSlidingGroupAppearanceHolder = null;
		private Infragistics.Win.AppearanceHolder		hotTrackingSlidingGroupAppearanceHolder = null;
		private Infragistics.Win.AppearanceHolder		slidingGroupAppearanceHolder = null;
		private PaneDoubleClickAction					doubleClickAction = PaneDoubleClickAction.Default;
		private Infragistics.Win.DefaultableBoolean		canDisplayAsMdiChild			= Infragistics.Win.DefaultableBoolean.Default;
		private Infragistics.Win.DefaultableBoolean		allowDockAsTab			= Infragistics.Win.DefaultableBoolean.Default;
		
		// GrabHandleStyle and grab handle appearances.
		// 
		private CaptionGrabHandleStyle grabHandleStyle = CaptionGrabHandleStyle.Default;
		private Infragistics.Win.AppearanceHolder horizontalCaptionGrabHandleAppearanceHolder = null;
		private Infragistics.Win.AppearanceHolder verticalCaptionGrabHandleAppearanceHolder = null;
		
		#endregion //Member Variables
		
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public PaneSettings() : base()
		{			
		}

		#endregion //Constructor

		#region Framework Serialization Code

		#region Constructor for Deserialization

		/// <summary>
		/// Creates an instance of PaneSettings by deserializing from a SerializationInfo
		/// </summary>
		/// <param name="info"><see cref="SerializationInfo"/> object containing the information required to serialize the PaneSettings.</param>
		/// <param name="context"><see cref="StreamingContext"/> structure containing the source and destination of the serialized stream associated with the PaneSettings.</param>
		protected PaneSettings(SerializationInfo info, StreamingContext context)
		{
			
			// The key table is static and shared by all instances, so it is built only once, on
			// the first deserialization. Every instance after that reuses the same name-to-case
			// map.
			if( null == PaneSettings.propertyIds )
			{
				// The capacity of 80 with a load factor of 0.5 leaves room for the 40 keys below,
				// so the table never has to grow while it is being filled.
				System.Collections.Hashtable hashtable = new System.Collections.Hashtable(80, 0.5f);

				// Each key must match, character for character, the name that GetObjectData writes
				// for that property. A mismatch makes the entry fall through the null check below
				// and be silently ignored.
				hashtable.Add(   "Appearance", 
					0     );

				hashtable.Add(   "ActiveCaptionAppearance", 
					1     );

				hashtable.Add(   "ActivePaneAppearance", 
					2     );

				hashtable.Add(   "ActiveTabAppearance", 
					3     );

				hashtable.Add(   "CaptionAppearance", 
					4     );

				hashtable.Add(   "HotTrackingCaptionAppearance", 
					5     );

				hashtable.Add(   "HotTrackingTabAppearance", 
					6     );

				hashtable.Add(   "PaneAppearance", 
					7     );

				hashtable.Add(   "TabAppearance", 
					8     );

				hashtable.Add(   "HorizontalCaptionGrabHandleAppearance", 
					9     );

				hashtable.Add(   "VerticalCaptionGrabHandleAppearance", 
					10     );

				hashtable.Add(   "Tag", 
					11     );

				hashtable.Add(   "AllowClose", 
					12     );

				hashtable.Add(   "AllowDockBottom", 
					13     );

				// The three side-docking keys use the "AllowDocking" spelling even though the
				// fields are allowDockLeft, allowDockRight and allowDockTop. Changing these
				// strings would orphan streams saved with the old names.
				hashtable.Add(   "AllowDockingLeft", 
					14     );

				hashtable.Add(   "AllowDockingRight", 
					15     );

				hashtable.Add(   "AllowDockingTop", 
					16     );

				hashtable.Add(   "AllowMinimize", 
					17     );

				hashtable.Add(   "AllowMaximize", 
					18     );

				hashtable.Add(   "AllowPin", 
					19     );

				hashtable.Add(   "AllowDragging", 
					20     );

				hashtable.Add(   "AllowFloating", 
					21     );

				hashtable.Add(   "AllowResize", 
					22     );

				hashtable.Add(   "ShowCaption", 
					23     );

				hashtable.Add(   "BorderStyleCaption", 
					24     );

				hashtable.Add(   "BorderStylePane", 
					25     );

				hashtable.Add(   "PaddingBottom", 
					26     );

				hashtable.Add(   "PaddingLeft", 
					27     );

				hashtable.Add(   "PaddingRight", 
					28     );

				hashtable.Add(   "PaddingTop", 
					29     );

				hashtable.Add(   "TabWidth", 
					30     );

				// The case numbers only have to be unique and match the switch below. Their order
				// does not affect the stream, because entries are looked up by name.
				hashtable.Add(   "ActiveSlidingGroupAppearance", 
					31     );

				hashtable.Add(   "HotTrackingSlidingGroupAppearance", 
					32     );

				hashtable.Add(   "SlidingGroupAppearance", 
					33     );

				hashtable.Add(   "DoubleClickAction", 
					34     );

				hashtable.Add(   "CanDisplayAsMdiChild", 
					35     );

				hashtable.Add(   "SelectedSlidingGroupAppearance", 
					36     );

				hashtable.Add(   "SelectedTabAppearance", 
					37     );

				hashtable.Add(   "AllowDockAsTab", 
					38     );

				hashtable.Add(   "GrabHandleStyle", 
					39     );

				// The table is published only after it is complete, so a reader never sees a
				// partly filled map through the static field.
				PaneSettings.propertyIds = hashtable;
			}

			// Intialize the members
			//
			manager = null;
			// Every field is set back to the value its declaration gives. This constructor does
			// not chain to the parameterless one, and any property missing from the stream must
			// still read as its default.
			appearanceHolder = null;
			activeCaptionAppearanceHolder = null;
			activePaneAppearanceHolder = null;
			activeTabAppearanceHolder = null;
			allowPin = Infragistics.Win.DefaultableBoolean.Default;
			allowDragging = Infragistics.Win.DefaultableBoolean.Default;
			allowDockLeft = Infragistics.Win.DefaultableBoolean.Default;
			allowDockTop = Infragistics.Win.DefaultableBoolean.Default;
			allowDockRight = Infragistics.Win.DefaultableBoolean.Default;
			allowDockBottom = Infragistics.Win.DefaultableBoolean.Default;
			allowClose = Infragistics.Win.DefaultableBoolean.Default;
			allowFloating = Infragistics.Win.DefaultableBoolean.Default;
			allowMaximize = Infragistics.Win.DefaultableBoolean.Default;
			allowMinimize = Infragistics.Win.DefaultableBoolean.Default;
			allowResize = Infragistics.Win.DefaultableBoolean.Default;
			borderStylePane = Infragistics.Win.UIElementBorderStyle.Default;	
			borderStyleCaption = Infragistics.Win.UIElementBorderStyle.Default;
			captionAppearanceHolder = null;
			hotTrackingCaptionAppearanceHolder = null;
			hotTrackingTabAppearanceHolder = null;
			showCaption = Infragistics.Win.DefaultableBoolean.Default;
			paddingLeft = PaddingDefault;
			paddingRight = PaddingDefault;
			paddingTop = PaddingDefault;
			paddingBottom = PaddingDefault;		
			paneAppearanceHolder = null;
			tabAppearanceHolder = null;
			tabWidth = TabWidthDefault;
			activeSlidingGroupAppearanceHolder = null;
			hotTrackingSlidingGroupAppearanceHolder = null;
			slidingGroupAppearanceHolder = null;
			doubleClickAction = PaneDoubleClickAction.Default;
			canDisplayAsMdiChild = Infragistics.Win.DefaultableBoolean.Default;
			allowDockAsTab = Infragistics.Win.DefaultableBoolean.Default;
			grabHandleStyle = CaptionGrabHandleStyle.Default;
			horizontalCaptionGrabHandleAppearanceHolder = null;
			verticalCaptionGrabHandleAppearanceHolder = null;
			
			
			// Iterate through all the serialized entries and assign to member variables
			//
            foreach ( SerializationEntry entry in info )
			{
			    // An entry with a null name cannot be looked up, so it maps to null and is skipped
			    // in the same way as an unknown name.
			    Object switchValue = null == entry.Name ? null : PaneSettings.propertyIds[ entry.Name ];
				
				// Unknown names are skipped rather than rejected. This lets a stream that carries
				// properties this class no longer knows about still load.
				if ( null == switchValue )
					continue;

				// The unboxing cast is valid only because every value placed in propertyIds is a
				// boxed int.
				switch( (int)switchValue )
				{

					case 0: // Appearance
						// The current field is passed as the fallback value. With freshly reset
						// members, that means null or Default is kept if the entry cannot be read
						// as the expected type.
						this.appearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.appearanceHolder);
						break;

					case 1: // ActiveCaptionAppearance
						this.activeCaptionAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.activeCaptionAppearanceHolder);
						break;

					case 2: // ActivePaneAppearance
						this.activePaneAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.activePaneAppearanceHolder);
						break;

					case 3: // ActiveTabAppearance
						this.activeTabAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.activeTabAppearanceHolder);
						break;

					case 4: // CaptionAppearance
						this.captionAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.captionAppearanceHolder);
						break;

					case 5: // HotTrackingCaptionAppearance
						this.hotTrackingCaptionAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.hotTrackingCaptionAppearanceHolder);
						break;

					case 6: // HotTrackingTabAppearance
						this.hotTrackingTabAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.hotTrackingTabAppearanceHolder);
						break;

					case 7: // PaneAppearance
						this.paneAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.paneAppearanceHolder);
						break;

					case 8: // TabAppearance
						this.tabAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.tabAppearanceHolder);
						break;

					case 9: // HorizontalCaptionGrabHandleAppearance
						this.horizontalCaptionGrabHandleAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.horizontalCaptionGrabHandleAppearanceHolder);
						break;

					case 10: // VerticalCaptionGrabHandleAppearance
						this.verticalCaptionGrabHandleAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.verticalCaptionGrabHandleAppearanceHolder);
						break;

					case 11: // Tag
						// The tag is handled by the base class helper, which pairs with
						// SerializeTag in GetObjectData.
						this.DeserializeTag( entry );
						break;

					case 12: // AllowClose
						this.allowClose = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowClose);
						break;

					case 13: // AllowDockBottom
						this.allowDockBottom = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowDockBottom);
						break;

					case 14: // AllowDockingLeft
						// The key AllowDockingLeft fills allowDockLeft. The stream name and the
						// field name differ on purpose, to match what GetObjectData writes.
						this.allowDockLeft = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowDockLeft);
						break;

					case 15: // AllowDockingRight
						this.allowDockRight = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowDockRight);
						break;

					case 16: // AllowDockingTop
						this.allowDockTop = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowDockTop);
						break;

					case 17: // AllowMinimize
						this.allowMinimize = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowMinimize);
						break;

					case 18: // AllowMaximize
						this.allowMaximize = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowMaximize);
						break;

					case 19: // AllowPin
						this.allowPin = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowPin);
						break;

					case 20: // AllowDragging
						this.allowDragging = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowDragging);
						break;

					case 21: // AllowFloating
						this.allowFloating = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowFloating);
						break;

					case 22: // AllowResize
						this.allowResize = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowResize);
						break;

					case 23: // ShowCaption
						this.showCaption = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.showCaption);
						break;

					case 24: // BorderStyleCaption
						this.borderStyleCaption = (Infragistics.Win.UIElementBorderStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.UIElementBorderStyle), this.borderStyleCaption);
						break;

					case 25: // BorderStylePane
						this.borderStylePane = (Infragistics.Win.UIElementBorderStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.UIElementBorderStyle), this.borderStylePane);
						break;

					case 26: // PaddingBottom
						// The padding and tab width values come back as plain ints. They do not go
						// through the property setters, so the minimum checks are not applied
						// here.
						this.paddingBottom = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(int), this.paddingBottom);
						break;

					case 27: // PaddingLeft
						this.paddingLeft = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(int), this.paddingLeft);
						break;

					case 28: // PaddingRight
						this.paddingRight = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(int), this.paddingRight);
						break;

					case 29: // PaddingTop
						this.paddingTop = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(int), this.paddingTop);
						break;

					case 30: // TabWidth
						this.tabWidth = (int)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(int), this.tabWidth);
						break;

					case 31: // ActiveSlidingGroupAppearance
						this.activeSlidingGroupAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.activeSlidingGroupAppearanceHolder);
						break;

					case 32: // HotTrackingSlidingGroupAppearance
						this.hotTrackingSlidingGroupAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.hotTrackingSlidingGroupAppearanceHolder);
						break;

					case 33: // SlidingGroupAppearance
						this.slidingGroupAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.AppearanceHolder), this.slidingGroupAppearanceHolder);
						break;

					case 34: // DoubleClickAction
						this.doubleClickAction = (PaneDoubleClickAction)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(PaneDoubleClickAction), this.doubleClickAction);
						break;

					case 35: // CanDisplayAsMdiChild
						this.canDisplayAsMdiChild = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.canDisplayAsMdiChild);
						break;

					case 36: // SelectedSlidingGroupAppearance
                        // The selected appearance holders are filled here like the others, but
                        // their change handlers are only attached later in
                        // IDeserializationCallback.OnDeserialization.
                        this.selectedSlidingGroupAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Infragistics.Win.AppearanceHolder), this.selectedSlidingGroupAppearanceHolder);
						break;

					case 37: // SelectedTabAppearance
                        this.selectedTabAppearanceHolder = (Infragistics.Win.AppearanceHolder)Infragistics.Shared.Serialization.Utils.DeserializeProperty(entry, typeof(Infragistics.Win.AppearanceHolder), this.selectedTabAppearanceHolder);
						break;

					case 38: // AllowDockAsTab
						this.allowDockAsTab = (Infragistics.Win.DefaultableBoolean)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(Infragistics.Win.DefaultableBoolean), this.allowDockAsTab);
						break;

					case 39: // GrabHandleStyle
						this.grabHandleStyle = (CaptionGrabHandleStyle)Infragistics.Shared.Serialization.Utils.DeserializeProperty( entry, typeof(CaptionGrabHandleStyle), this.grabHandleStyle);
						break;
				}
			}
		}

		#endregion //Constructor for Deserialization


		#region ISerializable.GetObjectData
		/// <summary>
		/// This is the explicit ISerializable implementation. Each property is written only when it
		/// differs from its default, so a settings object with nothing set produces an almost empty
		/// stream apart from what the base helpers add.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{

			// The appearance holders are written only when ShouldSerialize of the holder agrees.
			// An allocated but untouched holder adds nothing to the stream.
			if ( this.ShouldSerializeAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Appearance", this.appearanceHolder );

			if ( this.ShouldSerializeActiveCaptionAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ActiveCaptionAppearance", this.activeCaptionAppearanceHolder );

			if ( this.ShouldSerializeActivePaneAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ActivePaneAppearance", this.activePaneAppearanceHolder );

			if ( this.ShouldSerializeActiveTabAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ActiveTabAppearance", this.activeTabAppearanceHolder );

			if ( this.ShouldSerializeCaptionAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CaptionAppearance", this.captionAppearanceHolder );

			if ( this.ShouldSerializeHotTrackingCaptionAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "HotTrackingCaptionAppearance", this.hotTrackingCaptionAppearanceHolder );

			if ( this.ShouldSerializeHotTrackingTabAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "HotTrackingTabAppearance", this.hotTrackingTabAppearanceHolder );

			if ( this.ShouldSerializePaneAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "PaneAppearance", this.paneAppearanceHolder );

			if ( this.ShouldSerializeTabAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TabAppearance", this.tabAppearanceHolder );

			if ( this.ShouldSerializeHorizontalCaptionGrabHandleAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "HorizontalCaptionGrabHandleAppearance", this.horizontalCaptionGrabHandleAppearanceHolder );

			if ( this.ShouldSerializeVerticalCaptionGrabHandleAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "VerticalCaptionGrabHandleAppearance", this.verticalCaptionGrabHandleAppearanceHolder );
			
			// The tag is written through the base helper in the same position that case 11 reads
			// it back from.
			this.SerializeTag( info );

			// Simple values are compared against their declared defaults. A value equal to the
			// default is left out, and the reading constructor restores that default.
			if ( this.allowClose != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowClose", this.allowClose );

			if ( this.allowDockBottom != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowDockBottom", this.allowDockBottom );

			// The name written here must stay "AllowDockingLeft" to match the key the
			// deserialization table looks up.
			if ( this.allowDockLeft != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowDockingLeft", this.allowDockLeft );

			if ( this.allowDockRight != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowDockingRight", this.allowDockRight );

			if ( this.allowDockTop != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowDockingTop", this.allowDockTop );

			if ( this.allowMinimize != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowMinimize", this.allowMinimize );

			if ( this.allowMaximize != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowMaximize", this.allowMaximize );

			if ( this.allowPin != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowPin", this.allowPin );

			if ( this.allowDragging != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowDragging", this.allowDragging );

			if ( this.allowFloating != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowFloating", this.allowFloating );

			if ( this.allowResize != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowResize", this.allowResize );

			if ( this.showCaption != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ShowCaption", this.showCaption );

			if ( this.borderStyleCaption != Infragistics.Win.UIElementBorderStyle.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "BorderStyleCaption", this.borderStyleCaption );

			if ( this.borderStylePane != Infragistics.Win.UIElementBorderStyle.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "BorderStylePane", this.borderStylePane );

			// The value -1 is the padding default, so -1 is never written. Any value of 0 or more
			// is written.
			if ( this.paddingBottom != PaddingDefault )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "PaddingBottom", this.paddingBottom );

			if ( this.paddingLeft != PaddingDefault )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "PaddingLeft", this.paddingLeft );

			if ( this.paddingRight != PaddingDefault )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "PaddingRight", this.paddingRight );

			if ( this.paddingTop != PaddingDefault )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "PaddingTop", this.paddingTop );

			if ( this.tabWidth != TabWidthDefault )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TabWidth", this.tabWidth );

			if ( this.ShouldSerializeActiveSlidingGroupAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ActiveSlidingGroupAppearance", this.activeSlidingGroupAppearanceHolder );

			if ( this.ShouldSerializeHotTrackingSlidingGroupAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "HotTrackingSlidingGroupAppearance", this.hotTrackingSlidingGroupAppearanceHolder );

			if ( this.ShouldSerializeSlidingGroupAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SlidingGroupAppearance", this.slidingGroupAppearanceHolder );

			// The public property is read here instead of the field. It returns the same value, so
			// the entry holds the current action.
			if ( this.doubleClickAction != PaneDoubleClickAction.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DoubleClickAction", this.DoubleClickAction );

			if ( this.canDisplayAsMdiChild != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CanDisplayAsMdiChild", this.canDisplayAsMdiChild );

			if ( this.ShouldSerializeSelectedSlidingGroupAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SelectedSlidingGroupAppearance", this.selectedSlidingGroupAppearanceHolder );

			if ( this.ShouldSerializeSelectedTabAppearance() )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "SelectedTabAppearance", this.selectedTabAppearanceHolder );

			if ( this.allowDockAsTab != Infragistics.Win.DefaultableBoolean.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowDockAsTab", this.allowDockAsTab );

			// The grab handle style is read through its property, which returns the field
			// unchanged.
			if ( this.grabHandleStyle != CaptionGrabHandleStyle.Default )
				Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "GrabHandleStyle", this.GrabHandleStyle );

			// Derived classes add their own entries through the virtual GetObjectData after the
			// base properties are written. Their names must not clash with the keys above.
			this.GetObjectData(info, context);
		}
		#endregion //ISerializable.GetObjectData

		#endregion //Framework Serialization Code

		#region Clone

        /// <summary>
        /// Clones this object returning a new instance of PaneSettings object.
        /// </summary>
        public object Clone()
		{
			// A clone starts as a default instance with no manager, so appearance holders created
			// during InitializeFrom are not bound to any manager's Appearances collection.
			PaneSettings clone = new PaneSettings();
            
            // InitializeFrom copies the values, not the holders, so the clone and the source do
            // not share AppearanceHolder objects.
            clone.InitializeFrom(this);

			return clone;
		}

		#endregion // Clone

		#region Properties

		#region Appearance
		/// <summary>
		/// Returns an object that can have attributes that affect the appearance of associated objects.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_Appearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase Appearance
		{
			// The getter allocates the holder lazily. Reading this property therefore makes
			// HasAppearance depend only on whether an appearance was actually assigned, not on
			// whether a holder exists.
			get
			{
				if ( this.appearanceHolder == null )
				{
					this.appearanceHolder = new Infragistics.Win.AppearanceHolder();
					// The handler is attached once, when the holder is created, so edits to the
					// appearance are forwarded through OnSubObjectPropChanged.
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.appearanceHolder.Collection = this.manager.Appearances;

				// Once a manager is attached, the holder is bound to its Appearances collection on
				// every read. This lets an appearance that refers to a shared entry resolve
				// against the current manager.
				return this.appearanceHolder.Appearance;
			}

			set
			{
				// Setting is skipped only when a holder already has an appearance equal to the new
				// value. A first assignment always goes through, even when the value is the same,
				// so the holder gets allocated and bound.
				if ( this.appearanceHolder == null || !this.appearanceHolder.HasAppearance 
					|| value != this.appearanceHolder.Appearance )
				{
					if ( this.appearanceHolder == null )
					{
						this.appearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.appearanceHolder.Collection = this.manager.Appearances;

					// The collection is bound before the value is assigned, so the holder can
					// resolve the new appearance against the manager's collection.
					this.appearanceHolder.Appearance = value;

					// Listeners are notified only when the value actually changed or was first
					// set. This keeps redundant assignments from raising events.
					NotifyPropChange( PropertyIds.Appearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasAppearance
		{
			get
			{
				// Both conditions are needed. A holder can exist after a getter call and still
				// hold no appearance.
				return	this.appearanceHolder != null &&
					this.appearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeAppearance()
		{
			// The HasAppearance check comes first, so ShouldSerialize is never called on a null
			// holder.
			return this.HasAppearance &&
				this.appearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets Appearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance() 
		{
			// Reset and notification happen only when an appearance is present, so resetting an
			// unused appearance raises no event.
			if ( this.HasAppearance )
			{
				// The holder is reset, not released. It stays allocated and subscribed, so a later
				// read reuses it.
				this.appearanceHolder.Reset();

				NotifyPropChange( PropertyIds.Appearance );
			}
		}
		#endregion //Appearance

		#region Appearance Properties

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable caption.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_ActiveCaptionAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase ActiveCaptionAppearance
		{
			get
			{
				// This follows the same lazy creation as Appearance: the holder and its handler
				// exist only after the first read or write.
				if ( this.activeCaptionAppearanceHolder == null )
				{
					this.activeCaptionAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.activeCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.activeCaptionAppearanceHolder.Collection = this.manager.Appearances;

				return this.activeCaptionAppearanceHolder.Appearance;
			}

			set
			{
				// A first assignment always goes through, even with an equal value. Later
				// assignments of the same appearance are ignored.
				if ( this.activeCaptionAppearanceHolder == null || !this.activeCaptionAppearanceHolder.HasAppearance 
					|| value != this.activeCaptionAppearanceHolder.Appearance )
				{
					if ( this.activeCaptionAppearanceHolder == null )
					{
						this.activeCaptionAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.activeCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.activeCaptionAppearanceHolder.Collection = this.manager.Appearances;

					this.activeCaptionAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.ActiveCaptionAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasActiveCaptionAppearance
		{
			get
			{
				// The value is false both when no holder was created and when the holder holds no
				// appearance.
				return	this.activeCaptionAppearanceHolder != null &&
					this.activeCaptionAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeActiveCaptionAppearance()
		{
			// This is evaluated before ShouldSerialize on the holder, so a missing holder
			// short-circuits to false.
			return this.HasActiveCaptionAppearance &&
				this.activeCaptionAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets ActiveCaptionAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveCaptionAppearance() 
		{
			// Without an appearance, Reset does nothing and raises no event.
			if ( this.HasActiveCaptionAppearance )
			{
				this.activeCaptionAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.ActiveCaptionAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable pane.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_ActivePaneAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase ActivePaneAppearance
		{
			get
			{
				// The holder is created on demand, and its change handler is attached at that same
				// moment.
				if ( this.activePaneAppearanceHolder == null )
				{
					this.activePaneAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.activePaneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.activePaneAppearanceHolder.Collection = this.manager.Appearances;

				return this.activePaneAppearanceHolder.Appearance;
			}

			set
			{
				// Unchanged values set on a holder that already has an appearance are skipped, so
				// no event is raised for them.
				if ( this.activePaneAppearanceHolder == null || !this.activePaneAppearanceHolder.HasAppearance 
					|| value != this.activePaneAppearanceHolder.Appearance )
				{
					if ( this.activePaneAppearanceHolder == null )
					{
						this.activePaneAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.activePaneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.activePaneAppearanceHolder.Collection = this.manager.Appearances;

					this.activePaneAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.ActivePaneAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasActivePaneAppearance
		{
			get
			{
				// The value is true only when a holder exists and an appearance was assigned to
				// it.
				return	this.activePaneAppearanceHolder != null &&
					this.activePaneAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeActivePaneAppearance()
		{
			// The null check inside HasActivePaneAppearance protects the holder call.
			return this.HasActivePaneAppearance &&
				this.activePaneAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets ActivePaneAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActivePaneAppearance() 
		{
			// Resetting when nothing is set is a silent no-op.
			if ( this.HasActivePaneAppearance )
			{
				this.activePaneAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.ActivePaneAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable tab.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_ActiveTabAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase ActiveTabAppearance
		{
			get
			{
				// This is the lazy allocation point for the active tab holder.
				if ( this.activeTabAppearanceHolder == null )
				{
					this.activeTabAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.activeTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.activeTabAppearanceHolder.Collection = this.manager.Appearances;

				return this.activeTabAppearanceHolder.Appearance;
			}

			set
			{
				// A first set always allocates and notifies. Repeated sets of the same object do
				// nothing.
				if ( this.activeTabAppearanceHolder == null || !this.activeTabAppearanceHolder.HasAppearance 
					|| value != this.activeTabAppearanceHolder.Appearance )
				{
					if ( this.activeTabAppearanceHolder == null )
					{
						this.activeTabAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.activeTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.activeTabAppearanceHolder.Collection = this.manager.Appearances;

					this.activeTabAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.ActiveTabAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasActiveTabAppearance
		{
			get
			{
				// Having a holder is not enough. It must also hold an appearance.
				return	this.activeTabAppearanceHolder != null &&
					this.activeTabAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeActiveTabAppearance()
		{
			// The holder is serialized only if it has an appearance and reports that it should be
			// serialized.
			return this.HasActiveTabAppearance &&
				this.activeTabAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets ActiveTabAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveTabAppearance() 
		{
			// The notification is raised only when there was something to reset.
			if ( this.HasActiveTabAppearance )
			{
				this.activeTabAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.ActiveTabAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable caption.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_CaptionAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase CaptionAppearance
		{
			get
			{
				// The holder is created on the first read, so even a plain read allocates memory.
				if ( this.captionAppearanceHolder == null )
				{
					this.captionAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.captionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.captionAppearanceHolder.Collection = this.manager.Appearances;

				return this.captionAppearanceHolder.Appearance;
			}

			set
			{
				// The same guard is used as for the other appearance setters.
				if ( this.captionAppearanceHolder == null || !this.captionAppearanceHolder.HasAppearance 
					|| value != this.captionAppearanceHolder.Appearance )
				{
					if ( this.captionAppearanceHolder == null )
					{
						this.captionAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.captionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.captionAppearanceHolder.Collection = this.manager.Appearances;

					this.captionAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.CaptionAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasCaptionAppearance
		{
			get
			{
				// The value is false for both a null holder and an empty one.
				return	this.captionAppearanceHolder != null &&
					this.captionAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeCaptionAppearance()
		{
			// The short-circuit keeps the holder call away from null.
			return this.HasCaptionAppearance &&
				this.captionAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets CaptionAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCaptionAppearance() 
		{
			// This does nothing when no caption appearance was assigned.
			if ( this.HasCaptionAppearance )
			{
				this.captionAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.CaptionAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of the horizontal caption grab handle.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_HorizontalCaptionGrabHandleAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase HorizontalCaptionGrabHandleAppearance
		{
			get
			{
				// The horizontal grab handle holder is created lazily, with its change handler.
				if ( this.horizontalCaptionGrabHandleAppearanceHolder == null )
				{
					this.horizontalCaptionGrabHandleAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.horizontalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.horizontalCaptionGrabHandleAppearanceHolder.Collection = this.manager.Appearances;

				return this.horizontalCaptionGrabHandleAppearanceHolder.Appearance;
			}

			set
			{
				// A redundant assignment to a populated holder is ignored.
				if ( this.horizontalCaptionGrabHandleAppearanceHolder == null || !this.horizontalCaptionGrabHandleAppearanceHolder.HasAppearance 
					|| value != this.horizontalCaptionGrabHandleAppearanceHolder.Appearance )
				{
					if ( this.horizontalCaptionGrabHandleAppearanceHolder == null )
					{
						this.horizontalCaptionGrabHandleAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.horizontalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.horizontalCaptionGrabHandleAppearanceHolder.Collection = this.manager.Appearances;

					this.horizontalCaptionGrabHandleAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.HorizontalCaptionGrabHandleAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasHorizontalCaptionGrabHandleAppearance
		{
			get
			{
				// The value is true only for an allocated holder that has an appearance.
				return	this.horizontalCaptionGrabHandleAppearanceHolder != null &&
					this.horizontalCaptionGrabHandleAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeHorizontalCaptionGrabHandleAppearance()
		{
			// A holder that reports nothing worth saving is left out even when it has an
			// appearance.
			return this.HasHorizontalCaptionGrabHandleAppearance &&
				this.horizontalCaptionGrabHandleAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets HorizontalCaptionGrabHandleAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHorizontalCaptionGrabHandleAppearance() 
		{
			// The reset is guarded so that no event is raised for an unused handle appearance.
			if ( this.HasHorizontalCaptionGrabHandleAppearance )
			{
				this.horizontalCaptionGrabHandleAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.HorizontalCaptionGrabHandleAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable caption that is hot tracked.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_HotTrackingCaptionAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase HotTrackingCaptionAppearance
		{
			get
			{
				// The hot tracking caption holder is created on first access.
				if ( this.hotTrackingCaptionAppearanceHolder == null )
				{
					this.hotTrackingCaptionAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.hotTrackingCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.hotTrackingCaptionAppearanceHolder.Collection = this.manager.Appearances;

				return this.hotTrackingCaptionAppearanceHolder.Appearance;
			}

			set
			{
				// A first assignment always allocates and notifies.
				if ( this.hotTrackingCaptionAppearanceHolder == null || !this.hotTrackingCaptionAppearanceHolder.HasAppearance 
					|| value != this.hotTrackingCaptionAppearanceHolder.Appearance )
				{
					if ( this.hotTrackingCaptionAppearanceHolder == null )
					{
						this.hotTrackingCaptionAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.hotTrackingCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.hotTrackingCaptionAppearanceHolder.Collection = this.manager.Appearances;

					this.hotTrackingCaptionAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.HotTrackingCaptionAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasHotTrackingCaptionAppearance
		{
			get
			{
				// Both the holder and its appearance must exist.
				return	this.hotTrackingCaptionAppearanceHolder != null &&
					this.hotTrackingCaptionAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeHotTrackingCaptionAppearance()
		{
			// This combines the presence check with the holder's own serialization decision.
			return this.HasHotTrackingCaptionAppearance &&
				this.hotTrackingCaptionAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets HotTrackingCaptionAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTrackingCaptionAppearance() 
		{
			// Reset is a no-op when nothing is set.
			if ( this.HasHotTrackingCaptionAppearance )
			{
				this.hotTrackingCaptionAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.HotTrackingCaptionAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable tab that is hot tracked.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_HotTrackingTabAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase HotTrackingTabAppearance
		{
			get
			{
				// The hot tracking tab holder is allocated lazily.
				if ( this.hotTrackingTabAppearanceHolder == null )
				{
					this.hotTrackingTabAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.hotTrackingTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.hotTrackingTabAppearanceHolder.Collection = this.manager.Appearances;

				return this.hotTrackingTabAppearanceHolder.Appearance;
			}

			set
			{
				// The same guard as the other appearance setters prevents redundant notifications.
				if ( this.hotTrackingTabAppearanceHolder == null || !this.hotTrackingTabAppearanceHolder.HasAppearance 
					|| value != this.hotTrackingTabAppearanceHolder.Appearance )
				{
					if ( this.hotTrackingTabAppearanceHolder == null )
					{
						this.hotTrackingTabAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.hotTrackingTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.hotTrackingTabAppearanceHolder.Collection = this.manager.Appearances;

					this.hotTrackingTabAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.HotTrackingTabAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasHotTrackingTabAppearance
		{
			get
			{
				// An empty holder counts as having no appearance.
				return	this.hotTrackingTabAppearanceHolder != null &&
					this.hotTrackingTabAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeHotTrackingTabAppearance()
		{
			// The short-circuit avoids a holder call on null.
			return this.HasHotTrackingTabAppearance &&
				this.hotTrackingTabAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets HotTrackingTabAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTrackingTabAppearance() 
		{
			// No event is raised when there is nothing to reset.
			if ( this.HasHotTrackingTabAppearance )
			{
				this.hotTrackingTabAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.HotTrackingTabAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable pane.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_PaneAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase PaneAppearance
		{
			get
			{
				// The pane holder is allocated on first access.
				if ( this.paneAppearanceHolder == null )
				{
					this.paneAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.paneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.paneAppearanceHolder.Collection = this.manager.Appearances;

				return this.paneAppearanceHolder.Appearance;
			}

			set
			{
				// Only new or first values are assigned and announced.
				if ( this.paneAppearanceHolder == null || !this.paneAppearanceHolder.HasAppearance 
					|| value != this.paneAppearanceHolder.Appearance )
				{
					if ( this.paneAppearanceHolder == null )
					{
						this.paneAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.paneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.paneAppearanceHolder.Collection = this.manager.Appearances;

					this.paneAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.PaneAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasPaneAppearance
		{
			get
			{
				// The value is true only for a populated holder.
				return	this.paneAppearanceHolder != null &&
					this.paneAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializePaneAppearance()
		{
			// The holder is serialized only when populated and when it reports changes.
			return this.HasPaneAppearance &&
				this.paneAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets PaneAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPaneAppearance() 
		{
			// This does nothing without an appearance.
			if ( this.HasPaneAppearance )
			{
				this.paneAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.PaneAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable tab.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_TabAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase TabAppearance
		{
			get
			{
				// The tab holder is allocated on first access.
				if ( this.tabAppearanceHolder == null )
				{
					this.tabAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.tabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.tabAppearanceHolder.Collection = this.manager.Appearances;

				return this.tabAppearanceHolder.Appearance;
			}

			set
			{
				// This guards against re-raising an event for the same appearance.
				if ( this.tabAppearanceHolder == null || !this.tabAppearanceHolder.HasAppearance 
					|| value != this.tabAppearanceHolder.Appearance )
				{
					if ( this.tabAppearanceHolder == null )
					{
						this.tabAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.tabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.tabAppearanceHolder.Collection = this.manager.Appearances;

					this.tabAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.TabAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasTabAppearance
		{
			get
			{
				// Both the holder and its appearance are required.
				return	this.tabAppearanceHolder != null &&
					this.tabAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeTabAppearance()
		{
			// This combines presence with the holder's serialization decision.
			return this.HasTabAppearance &&
				this.tabAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets TabAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTabAppearance() 
		{
			// The reset is guarded by presence.
			if ( this.HasTabAppearance )
			{
				this.tabAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.TabAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable caption that is within an active sliding group.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_ActiveSlidingGroupAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase ActiveSlidingGroupAppearance
		{
			get
			{
				// The active sliding group holder is allocated lazily.
				if ( this.activeSlidingGroupAppearanceHolder == null )
				{
					this.activeSlidingGroupAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.activeSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.activeSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

				return this.activeSlidingGroupAppearanceHolder.Appearance;
			}

			set
			{
				// A first assignment always proceeds, even with an equal value.
				if ( this.activeSlidingGroupAppearanceHolder == null || !this.activeSlidingGroupAppearanceHolder.HasAppearance 
					|| value != this.activeSlidingGroupAppearanceHolder.Appearance )
				{
					if ( this.activeSlidingGroupAppearanceHolder == null )
					{
						this.activeSlidingGroupAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.activeSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.activeSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

					this.activeSlidingGroupAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.ActiveSlidingGroupAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasActiveSlidingGroupAppearance
		{
			get
			{
				// The value is false for both a null holder and an empty one.
				return	this.activeSlidingGroupAppearanceHolder != null &&
					this.activeSlidingGroupAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeActiveSlidingGroupAppearance()
		{
			// The short-circuit protects the holder call.
			return this.HasActiveSlidingGroupAppearance &&
				this.activeSlidingGroupAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets ActiveSlidingGroupAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveSlidingGroupAppearance() 
		{
			// Nothing is reset and no event is raised when the appearance is absent.
			if ( this.HasActiveSlidingGroupAppearance )
			{
				this.activeSlidingGroupAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.ActiveSlidingGroupAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable caption that is hottracked or within a hot tracking sliding group.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_HotTrackingSlidingGroupAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase HotTrackingSlidingGroupAppearance
		{
			get
			{
				// The hot tracking sliding group holder is created on demand.
				if ( this.hotTrackingSlidingGroupAppearanceHolder == null )
				{
					this.hotTrackingSlidingGroupAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.hotTrackingSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.hotTrackingSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

				return this.hotTrackingSlidingGroupAppearanceHolder.Appearance;
			}

			set
			{
				// Repeated identical values are ignored once an appearance is set.
				if ( this.hotTrackingSlidingGroupAppearanceHolder == null || !this.hotTrackingSlidingGroupAppearanceHolder.HasAppearance 
					|| value != this.hotTrackingSlidingGroupAppearanceHolder.Appearance )
				{
					if ( this.hotTrackingSlidingGroupAppearanceHolder == null )
					{
						this.hotTrackingSlidingGroupAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.hotTrackingSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.hotTrackingSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

					this.hotTrackingSlidingGroupAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.HotTrackingSlidingGroupAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasHotTrackingSlidingGroupAppearance
		{
			get
			{
				// The value is true only for a populated holder.
				return	this.hotTrackingSlidingGroupAppearanceHolder != null &&
					this.hotTrackingSlidingGroupAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeHotTrackingSlidingGroupAppearance()
		{
			// Presence is checked before the holder's own decision.
			return this.HasHotTrackingSlidingGroupAppearance &&
				this.hotTrackingSlidingGroupAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets HotTrackingSlidingGroupAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHotTrackingSlidingGroupAppearance() 
		{
			// Reset is guarded by presence.
			if ( this.HasHotTrackingSlidingGroupAppearance )
			{
				this.hotTrackingSlidingGroupAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.HotTrackingSlidingGroupAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of a dockable tab that is to the left or to the right of an active tab in an active sliding group.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_SlidingGroupAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase SlidingGroupAppearance
		{
			get
			{
				// The sliding group holder is created on demand.
				if ( this.slidingGroupAppearanceHolder == null )
				{
					this.slidingGroupAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.slidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.slidingGroupAppearanceHolder.Collection = this.manager.Appearances;

				return this.slidingGroupAppearanceHolder.Appearance;
			}

			set
			{
				// The same assignment guard as its sibling properties.
				if ( this.slidingGroupAppearanceHolder == null || !this.slidingGroupAppearanceHolder.HasAppearance 
					|| value != this.slidingGroupAppearanceHolder.Appearance )
				{
					if ( this.slidingGroupAppearanceHolder == null )
					{
						this.slidingGroupAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.slidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.slidingGroupAppearanceHolder.Collection = this.manager.Appearances;

					this.slidingGroupAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.SlidingGroupAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasSlidingGroupAppearance
		{
			get
			{
				// Both the holder and its appearance are required.
				return	this.slidingGroupAppearanceHolder != null &&
					this.slidingGroupAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeSlidingGroupAppearance()
		{
			// This short-circuits on a missing holder.
			return this.HasSlidingGroupAppearance &&
				this.slidingGroupAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets SlidingGroupAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSlidingGroupAppearance() 
		{
			// This does nothing when no appearance is set.
			if ( this.HasSlidingGroupAppearance )
			{
				this.slidingGroupAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.SlidingGroupAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of an active tab in a sliding group.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_SelectedTabAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase SelectedTabAppearance
		{
			get
			{
				// The selected tab holder is created lazily, with its handler attached at
				// creation.
				if ( this.selectedTabAppearanceHolder == null )
				{
					this.selectedTabAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.selectedTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.selectedTabAppearanceHolder.Collection = this.manager.Appearances;

				return this.selectedTabAppearanceHolder.Appearance;
			}

			set
			{
				// A first set allocates and notifies. Identical repeats are skipped.
				if ( this.selectedTabAppearanceHolder == null || !this.selectedTabAppearanceHolder.HasAppearance 
					|| value != this.selectedTabAppearanceHolder.Appearance )
				{
					if ( this.selectedTabAppearanceHolder == null )
					{
						this.selectedTabAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.selectedTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.selectedTabAppearanceHolder.Collection = this.manager.Appearances;

					this.selectedTabAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.SelectedTabAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasSelectedTabAppearance
		{
			get
			{
				// The value is true only for a populated holder.
				return	this.selectedTabAppearanceHolder != null &&
					this.selectedTabAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeSelectedTabAppearance()
		{
			// Presence is checked before the holder's own serialization check.
			return this.HasSelectedTabAppearance &&
				this.selectedTabAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets SelectedTabAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedTabAppearance() 
		{
			// Reset is skipped when nothing is set.
			if ( this.HasSelectedTabAppearance )
			{
				this.selectedTabAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.SelectedTabAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of an active dockable caption in a sliding group.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_SelectedSlidingGroupAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase SelectedSlidingGroupAppearance
		{
			get
			{
				// The selected sliding group holder is created lazily.
				if ( this.selectedSlidingGroupAppearanceHolder == null )
				{
					this.selectedSlidingGroupAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.selectedSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.selectedSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

				return this.selectedSlidingGroupAppearanceHolder.Appearance;
			}

			set
			{
				// A first set always proceeds. Identical repeats are ignored.
				if ( this.selectedSlidingGroupAppearanceHolder == null || !this.selectedSlidingGroupAppearanceHolder.HasAppearance 
					|| value != this.selectedSlidingGroupAppearanceHolder.Appearance )
				{
					if ( this.selectedSlidingGroupAppearanceHolder == null )
					{
						this.selectedSlidingGroupAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.selectedSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.selectedSlidingGroupAppearanceHolder.Collection = this.manager.Appearances;

					this.selectedSlidingGroupAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.SelectedSlidingGroupAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasSelectedSlidingGroupAppearance
		{
			get
			{
				// Both the holder and its appearance must exist.
				return	this.selectedSlidingGroupAppearanceHolder != null &&
					this.selectedSlidingGroupAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeSelectedSlidingGroupAppearance()
		{
			// This short-circuits when the holder is missing or empty.
			return this.HasSelectedSlidingGroupAppearance &&
				this.selectedSlidingGroupAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets SelectedSlidingGroupAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedSlidingGroupAppearance() 
		{
			// This is a no-op without an appearance.
			if ( this.HasSelectedSlidingGroupAppearance )
			{
				this.selectedSlidingGroupAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.SelectedSlidingGroupAppearance );
			}
		}

		/// <summary>
		/// Returns or sets an object that can have attributes that affect the appearance of the vertical caption grab handle.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Appearance</b> object to customize the foreground color, background color, and other appearance characteristics of an object. Setting an Appearance object at a lower level overrides all Appearance objects inherited from higher levels. You can use Appearance objects to customize the following elements:</p>
		/// <ul>
		/// <li>the <see cref="Appearance"/> property of various objects</li>
		/// <li>the <see cref="Appearances"/> collection of the UltraDockManager object.</li>
		/// </ul>
		/// <p class="body">If you define an Appearance object with the <see cref="Appearances"/> collection, you can set the <b>AppearanceHolder.Appearance</b> property to the key of the Appearance object in the collection, instead of setting a separate Appearance object. This helps you economize on the memory required to implement multiple objects with the same Appearance setting. For more information about the use of Appearance objects stored in the collection, see <see cref="Appearances"/>.</p>
		/// <p><b>NOTE:</b> You can copy any of the properties of an existing Appearances object, called the source Appearance, into another, called the destination Appearance, by invoking the CopyFrom method. You specify the source by passing a reference to it as the parameter of the CopyFrom method. Only the property settings of the source Appearance that have been explicitly assigned are copied into the destination Appearance, so a single call to the CopyFrom method can copy one or more property settings all at once.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_PaneSettings_P_VerticalCaptionGrabHandleAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public Infragistics.Win.AppearanceBase VerticalCaptionGrabHandleAppearance
		{
			get
			{
				// The vertical grab handle holder is created lazily.
				if ( this.verticalCaptionGrabHandleAppearanceHolder == null )
				{
					this.verticalCaptionGrabHandleAppearanceHolder = new Infragistics.Win.AppearanceHolder();
					this.verticalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// Added design mode support for member collections
				if ( this.manager != null )
					this.verticalCaptionGrabHandleAppearanceHolder.Collection = this.manager.Appearances;

				return this.verticalCaptionGrabHandleAppearanceHolder.Appearance;
			}

			set
			{
				// The same guard as the horizontal grab handle setter.
				if ( this.verticalCaptionGrabHandleAppearanceHolder == null || !this.verticalCaptionGrabHandleAppearanceHolder.HasAppearance 
					|| value != this.verticalCaptionGrabHandleAppearanceHolder.Appearance )
				{
					if ( this.verticalCaptionGrabHandleAppearanceHolder == null )
					{
						this.verticalCaptionGrabHandleAppearanceHolder = new Infragistics.Win.AppearanceHolder();
						this.verticalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// Added design mode support for member collections
					if ( this.manager != null )
						this.verticalCaptionGrabHandleAppearanceHolder.Collection = this.manager.Appearances;

					this.verticalCaptionGrabHandleAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyIds.VerticalCaptionGrabHandleAppearance );
				}
			}
		}

		/// <summary>
		/// Returns true if an object has been allocated for this instance.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public bool HasVerticalCaptionGrabHandleAppearance
		{
			get
			{
				// The value is true only when populated.
				return	this.verticalCaptionGrabHandleAppearanceHolder != null &&
					this.verticalCaptionGrabHandleAppearanceHolder.HasAppearance;
			}
		}

		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		protected bool ShouldSerializeVerticalCaptionGrabHandleAppearance()
		{
			// Presence is checked first, then the holder's decision.
			return this.HasVerticalCaptionGrabHandleAppearance &&
				this.verticalCaptionGrabHandleAppearanceHolder.ShouldSerialize();
		}

        /// <summary>
        /// Resets VerticalCaptionGrabHandleAppearance to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVerticalCaptionGrabHandleAppearance() 
		{
			// Reset is guarded so that no event is raised needlessly.
			if ( this.HasVerticalCaptionGrabHandleAppearance )
			{
				this.verticalCaptionGrabHandleAppearanceHolder.Reset();

				NotifyPropChange( PropertyIds.VerticalCaptionGrabHandleAppearance );
			}
		}

		#endregion // Appearance Properties

		#region Behavior Properties

		#region AllowPin

		/// <summary>
		/// Determines whether the dockable object can be pinned or not.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowPin"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowPin
		{
			get	{ return this.allowPin; }
			set
			{
				// Assigning the current value returns before validation, so no event is raised.
				if ( this.allowPin == value )
					return;

				// DefaultableBoolean is an enum, so an int cast to it can hold an undefined value.
				// Such values are rejected here before they reach the field.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowPin = value;

				// The change is announced only after the field holds the new value, so listeners
				// read the updated setting.
				NotifyPropChange( PropertyIds.AllowPin );
			}
		}


		#endregion // AllowPin

		#region AllowDragging

		/// <summary>
		/// Determines whether the dockable object can be dragged or not.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowDragging"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowDragging
		{
			get	{ return this.allowDragging; }
			set
			{
				// A value equal to the current one is ignored, which avoids a redundant
				// notification.
				if ( this.allowDragging == value )
					return;

				// Undefined enum values are rejected with InvalidEnumArgumentException.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowDragging = value;

				NotifyPropChange( PropertyIds.AllowDragging );
			}
		}

		#endregion // AllowDragging

		#region AllowDockLeft

		/// <summary>
		/// Determines whether the dockable object can be dragged onto the left.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowDockLeft"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowDockLeft
		{
			get	{ return this.allowDockLeft; }
			set
			{
				// The no-change check comes before validation, so the current value never throws.
				if ( this.allowDockLeft == value )
					return;

				// Only defined members of DefaultableBoolean are accepted.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowDockLeft = value;

				NotifyPropChange( PropertyIds.AllowDockLeft );
			}
		}

		#endregion // AllowDockingLeft

		#region AllowDockingTop

		/// <summary>
		/// Determines whether the dockable object can be dragged onto the top.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowDockTop"),
			LocalizedCategory("LC_Behavior"),

			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowDockTop
		{
			get	{ return this.allowDockTop; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowDockTop == value )
					return;

				// Undefined values cast from int are rejected.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowDockTop = value;

				NotifyPropChange( PropertyIds.AllowDockTop );
			}
		}

		#endregion // AllowDockingTop

		#region AllowDockingRight

		/// <summary>
		/// Determines whether the dockable object can be dragged onto the right.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowDockRight"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowDockRight
		{
			get	{ return this.allowDockRight; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowDockRight == value )
					return;

				// Undefined values are rejected here.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowDockRight = value;

				NotifyPropChange( PropertyIds.AllowDockRight );
			}
		}

		#endregion // AllowDockingRight

		#region AllowDockingBottom

		/// <summary>
		/// Determines whether the dockable object can be dragged onto the bottom.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowDockBottom"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowDockBottom
		{
			get	{ return this.allowDockBottom; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowDockBottom == value )
					return;

				// Only defined enum members are stored.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowDockBottom = value;

				NotifyPropChange( PropertyIds.AllowDockBottom );
			}
		}

		#endregion // AllowDockingBottom

		#region AllowClose

		/// <summary>
		/// Determines whether the dockable object can be closed at run time.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowClose"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowClose
		{
			get	{ return this.allowClose; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowClose == value )
					return;

				// Only defined enum members are stored.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowClose = value;

				NotifyPropChange( PropertyIds.AllowClose );
			}
		}


		#endregion // AllowClose

		#region AllowFloating
		/// <summary>
		/// Determines whether the dockable object can be floated at run time.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowFloating"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowFloating
		{
			get	{ return this.allowFloating; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowFloating == value )
					return;

				// Undefined values throw before the field changes.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowFloating = value;

				NotifyPropChange( PropertyIds.AllowFloating );
			}
		}

		#endregion // AllowFloating

		#region AllowMaximize
		/// <summary>
		/// Determines whether the dockable object can be maximized at run time.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowMaximize"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowMaximize
		{
			get	{ return this.allowMaximize; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowMaximize == value )
					return;

				// Undefined values throw before the field changes.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowMaximize = value;

				NotifyPropChange( PropertyIds.AllowMaximize );
			}
		}

		#endregion // AllowMaximize

		#region AllowMinimize

		/// <summary>
		/// Determines whether the dockable object can be minimized at run time.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowMinimize"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowMinimize
		{
			get	{ return this.allowMinimize; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowMinimize == value )
					return;

				// Undefined values throw before the field changes.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

                this.allowMinimize = value;

				NotifyPropChange( PropertyIds.AllowMinimize );
			}
		}

		#endregion // AllowMinimize

		#region AllowResize

		/// <summary>
		/// Determines whether the dockable object can be resized or not.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowResize"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowResize
		{
			get	{ return this.allowResize; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowResize == value )
					return;

				// Undefined values throw before the field changes.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowResize = value;

				NotifyPropChange( PropertyIds.AllowResize );
			}
		}

		#endregion // AllowResize

		#region AllowDisplayAsMdiChild

		/// <summary>
		/// Determines whether the dockable object can be displayed as MDI child when it's docked.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_CanDisplayAsMdiChild"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean CanDisplayAsMdiChild
		{
			get	{ return this.canDisplayAsMdiChild; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.canDisplayAsMdiChild == value )
					return;

				// Undefined values throw before the field changes.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.canDisplayAsMdiChild = value;

				NotifyPropChange( PropertyIds.CanDisplayAsMdiChild );
			}
		}

		#endregion // AllowDisplayAsMdiChild

		#region AllowDockAsTab

		/// <summary>
		/// Determines whether the dockable object can be dragged onto a tab for docking.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_AllowDockAsTab"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean AllowDockAsTab
		{
			get	{ return this.allowDockAsTab; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.allowDockAsTab == value )
					return;

				// Undefined values throw before the field changes.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.allowDockAsTab = value;

				NotifyPropChange( PropertyIds.AllowDockAsTab );
			}
		}

		#endregion // AllowDockAsTab

		/// <summary>
		/// Used at design time for the manager's default pane settings. When the manager is inherited and
		/// these settings would not be serialized because they match their defaults, this property returns
		/// true so that they are serialized anyway.
		/// </summary>
		[
			Browsable( false ),
			DefaultValue( false ),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
			EditorBrowsable( EditorBrowsableState.Never ),
		]
		public bool ForceSerialization
		{
			get
			{
				// All five conditions must hold: a manager is attached, it is in design mode, this
				// object is its DefaultPaneSettings, and the manager carries an inheritance
				// attribute marked Inherited. The null check must come before the InheritanceLevel
				// read.
				if ( this.manager != null
					&& this.manager.IsDesignMode 
					&& this == this.manager.DefaultPaneSettings 
					&& null != Infragistics.Win.Utilities.GetInheritanceAttribute( this.manager ) 
                    && System.ComponentModel.InheritanceLevel.Inherited == Infragistics.Win.Utilities.GetInheritanceAttribute(this.manager).InheritanceLevel )
					return ! this.ShouldSerialize();

				// Outside that inherited design-time case, serialization is never forced.
				return false;
			}
			// The setter is empty because only the getter's value matters. It exists so the
			// designer treats the property as read-write content.
			set
			{
			}
		}

		#endregion // Behavior Properties		
      
		#region Appearance And Appearance-related Properties

		#region ShowCaption
		/// <summary>
		/// Determines whether the dockable object caption is visible or not.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_ShowCaption"),
			LocalizedCategory("LC_Appearance"),
			DefaultValue( Infragistics.Win.DefaultableBoolean.Default )
		]
		public Infragistics.Win.DefaultableBoolean ShowCaption
		{
			get	{ return this.showCaption; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.showCaption == value )
					return;

				// Undefined values throw before the field changes.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.showCaption = value;

                NotifyPropChange( PropertyIds.ShowCaption );
			}
		}

		#endregion // ShowCaption

		#region	BorderStylePane
		/// <summary>
		/// Specifies the border style for the Pane's BorderAppearance
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_BorderStylePane"),
			LocalizedCategory("LC_Appearance"),
			DefaultValue( Infragistics.Win.UIElementBorderStyle.Default )
		]
		public Infragistics.Win.UIElementBorderStyle BorderStylePane
		{
			get	{ return this.borderStylePane; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.borderStylePane == value )
					return;

				// UIElementBorderStyle values cast from int are validated the same way as the
				// DefaultableBoolean values.
				if ( ! Enum.IsDefined( typeof( Infragistics.Win.UIElementBorderStyle ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.UIElementBorderStyle ) );

				this.borderStylePane = value;

				NotifyPropChange( PropertyIds.BorderStylePane );
			}
		}		

		#endregion // BorderStylePane

		#region	BorderStyleCaption
		/// <summary>
		/// Specifies the border style for the Caption's BorderAppearance
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_BorderStyleCaption"),
			LocalizedCategory("LC_Appearance"),
			DefaultValue( Infragistics.Win.UIElementBorderStyle.Default )
		]
		public Infragistics.Win.UIElementBorderStyle BorderStyleCaption
		{
			get	{ return this.borderStyleCaption; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.borderStyleCaption == value )
					return;

				// Undefined values throw before the field changes.
				if ( ! Enum.IsDefined( typeof( Infragistics.Win.UIElementBorderStyle ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( Infragistics.Win.UIElementBorderStyle ) );

				this.borderStyleCaption = value;

				NotifyPropChange( PropertyIds.BorderStyleCaption );
			}
		}	

		#endregion // BorderStyleCaption

		#region Padding		

		/// <summary>
		/// Reserves some space on the left of the dockable area or the pane host.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_PaddingLeft"),
			LocalizedCategory("LC_Appearance"),
			DefaultValue( PaddingDefault )
		]
		public int PaddingLeft
		{
			get	{ return this.paddingLeft; }
			set
			{
				// The equality check comes first, so reassigning -1 never reaches the range test.
				if ( this.paddingLeft == value )
					return;

				// -1 is both the minimum and the default. 0 and larger are explicit paddings, and
				// -2 or less throws, with the minimum formatted into the message.
				if ( value < PaddingMinimum )
					throw new ArgumentOutOfRangeException( string.Format(Infragistics.Shared.SR.GetString("LE_V2_Exception_38"), PaddingMinimum) );

				this.paddingLeft = value;

				NotifyPropChange( PropertyIds.PaddingLeft );
			}
		}

		/// <summary>
		/// Reserves some space on the right of the dockable area or the pane host.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_PaddingRight"),
			LocalizedCategory("LC_Appearance"),
			DefaultValue( PaddingDefault )
		]
		public int PaddingRight
		{
			get	{ return this.paddingRight; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.paddingRight == value )
					return;

				// Any value below -1 is rejected. -1 keeps the default.
				if ( value < PaddingMinimum )
					throw new ArgumentOutOfRangeException( string.Format(Infragistics.Shared.SR.GetString("LE_V2_Exception_38"), PaddingMinimum) );

				this.paddingRight = value;

				NotifyPropChange( PropertyIds.PaddingRight );
			}
		}

		/// <summary>
		/// Reserves some space on the top of the dockable area or the pane host.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_PaddingTop"),
			LocalizedCategory("LC_Appearance"),
			DefaultValue( PaddingDefault )
		]
		public int PaddingTop
		{
			get	{ return this.paddingTop; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.paddingTop == value )
					return;

				// The range is -1 and up. -1 is the default.
				if ( value < PaddingMinimum )
					throw new ArgumentOutOfRangeException( string.Format(Infragistics.Shared.SR.GetString("LE_V2_Exception_38"), PaddingMinimum) );

				this.paddingTop = value;

				NotifyPropChange( PropertyIds.PaddingTop );
			}
		}

		/// <summary>
		/// Reserves some space on the bottom of the dockable area or the pane host.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_PaddingBottom"),
			LocalizedCategory("LC_Appearance"),
			DefaultValue( PaddingDefault )
		]
		public int PaddingBottom
		{
			get	{ return this.paddingBottom; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.paddingBottom == value )
					return;

				// Values below -1 throw ArgumentOutOfRangeException.
				if ( value < PaddingMinimum )
					throw new ArgumentOutOfRangeException( string.Format(Infragistics.Shared.SR.GetString("LE_V2_Exception_38"), PaddingMinimum) );

				this.paddingBottom = value;

				NotifyPropChange( PropertyIds.PaddingBottom );
			}
		}

		#endregion // PaddingPaddingBottom

		#region TabWidth
		/// <summary>
		/// Width of the pane tabs. 
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_TabWidth"),
			LocalizedCategory("LC_Appearance"),
			DefaultValue( TabWidthDefault )
		]
		public int TabWidth
		{
			get { return this.tabWidth; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( this.tabWidth == value )
					return;

				// The tab width shares the padding rule: -1 means default, 0 or more is explicit,
				// and anything lower throws.
				if ( value < TabWidthMinimum )
					throw new ArgumentOutOfRangeException( string.Format(Infragistics.Shared.SR.GetString("LE_V2_Exception_38"), TabWidthMinimum) );

				this.tabWidth = value;

				NotifyPropChange( PropertyIds.TabWidth );
			}
		}

		#endregion // TabWidth

		#endregion // Appearance And Appearance-related Properties

		#region Other Properties

		#region DoubleClickAction
		/// <summary>
		/// Specifies the action to invoke when the pane caption is double-clicked.
		/// </summary>
		[
			LocalizedDescription("LD_PaneSettings_P_DoubleClickAction"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue( PaneDoubleClickAction.Default )
		]
		public PaneDoubleClickAction DoubleClickAction
		{
			get { return this.doubleClickAction; }
			set
			{
				// The setter returns early when the value is unchanged.
				if ( value == this.doubleClickAction )
					return;

				// Undefined PaneDoubleClickAction values are rejected.
				if ( !Enum.IsDefined( typeof( PaneDoubleClickAction ), value ) )
                    throw new InvalidEnumArgumentException( "value", (int)value, typeof( PaneDoubleClickAction ) );
	
				this.doubleClickAction = value;

				this.NotifyPropChange( PropertyIds.DoubleClickAction );
			}
		}

		#endregion // DoubleClickAction

		#region GrabHandleStyle

		/// <summary>
		/// Specifies the style of the caption grab handle.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_PaneSettings_P_GrabHandleStyle")]
		[DefaultValue( CaptionGrabHandleStyle.Default)]
		public CaptionGrabHandleStyle GrabHandleStyle
		{
			get
			{
				return this.grabHandleStyle;
			}
			set
			{
				// Unlike its siblings, this setter nests the work inside the inequality test. The
				// effect is the same: an equal value does nothing.
				if ( this.grabHandleStyle != value )
				{
					// Undefined CaptionGrabHandleStyle values are rejected.
					if ( !Enum.IsDefined( typeof( CaptionGrabHandleStyle ), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof( CaptionGrabHandleStyle ) );

					this.grabHandleStyle = value;
					this.NotifyPropChange( PropertyIds.GrabHandleStyle );
				}
			}
		}

		#endregion //GrabHandleStyle

		#endregion // Other Properties	

		#endregion // Properties
		
		#region ShouldSerialize
	
		/// <summary>
		/// True if object should be serialized.
		/// </summary>
		public bool ShouldSerialize()
		{
			// This must list every property that GetObjectData can write. ForceSerialization
			// depends on this result, and a missing property would make changed settings look like
			// defaults.
			return 
				// Tag property
				//
				this.ShouldSerializeTag() ||
				
				// General simple properties
				//
				this.allowClose != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowDockBottom != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowDockLeft != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowDockRight != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowDockTop != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowDragging != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowFloating != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowMaximize != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowMinimize != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowResize != Infragistics.Win.DefaultableBoolean.Default ||
				this.allowPin != Infragistics.Win.DefaultableBoolean.Default ||
				this.borderStyleCaption != Infragistics.Win.UIElementBorderStyle.Default ||
				this.borderStylePane != Infragistics.Win.UIElementBorderStyle.Default ||
				this.paddingBottom != PaddingDefault ||
				this.paddingLeft != PaddingDefault ||
				this.paddingRight != PaddingDefault ||
				this.paddingTop != PaddingDefault ||
				this.tabWidth != TabWidthDefault ||
				this.showCaption != Infragistics.Win.DefaultableBoolean.Default ||
                this.doubleClickAction != PaneDoubleClickAction.Default ||
                this.canDisplayAsMdiChild != Infragistics.Win.DefaultableBoolean.Default ||
                this.allowDockAsTab != Infragistics.Win.DefaultableBoolean.Default ||
                this.grabHandleStyle != CaptionGrabHandleStyle.Default ||
				
				// Appearance properties
				//
				this.ShouldSerializeActiveCaptionAppearance() ||
				this.ShouldSerializeActivePaneAppearance() ||
				this.ShouldSerializeActiveTabAppearance() ||
				this.ShouldSerializeCaptionAppearance() ||
				this.ShouldSerializeHotTrackingCaptionAppearance() ||
				this.ShouldSerializeHotTrackingTabAppearance() ||
				this.ShouldSerializePaneAppearance() ||
				this.ShouldSerializeTabAppearance() ||
				this.ShouldSerializeActiveSlidingGroupAppearance() ||
				this.ShouldSerializeHotTrackingSlidingGroupAppearance() ||
				this.ShouldSerializeSlidingGroupAppearance() ||
				this.ShouldSerializeSelectedSlidingGroupAppearance() ||
				this.ShouldSerializeSelectedTabAppearance() ||
				this.ShouldSerializeHorizontalCaptionGrabHandleAppearance() || 
				this.ShouldSerializeVerticalCaptionGrabHandleAppearance() ||
				this.ShouldSerializeAppearance();
		}

		#endregion // ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		[
			EditorBrowsable( EditorBrowsableState.Advanced )
		]
		public void Reset()
		{	
			// reset appearances
			//
			this.ResetAppearance();

			// Each reset helper is a no-op when its appearance is unset, so calling all of them on
			// a fresh object raises no events.
			this.ResetActiveCaptionAppearance();
			this.ResetActivePaneAppearance();
			this.ResetActiveTabAppearance();
			
			this.ResetCaptionAppearance();
			this.ResetHotTrackingCaptionAppearance();
			this.ResetHotTrackingTabAppearance();
			
			this.ResetPaneAppearance();
			this.ResetTabAppearance();

			this.ResetActiveSlidingGroupAppearance();
			this.ResetHotTrackingSlidingGroupAppearance();
			this.ResetSlidingGroupAppearance();

			// The tag is cleared through the base helper, matching ShouldSerializeTag.
			this.ResetTag();
			this.ResetHorizontalCaptionGrabHandleAppearance();
			this.ResetVerticalCaptionGrabHandleAppearance();


			// Simple values are reset through the property setters rather than the fields. Each
			// one raises a change event only if it was not already at its default.
			this.AllowClose					= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowDockBottom			= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowDockLeft				= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowDockRight				= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowDockTop				= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowDragging				= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowFloating				= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowMaximize				= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowMinimize				= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowPin					= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowResize				= Infragistics.Win.DefaultableBoolean.Default;
            this.ShowCaption				= Infragistics.Win.DefaultableBoolean.Default;
            this.AllowDockAsTab				= Infragistics.Win.DefaultableBoolean.Default;
            this.CanDisplayAsMdiChild		= Infragistics.Win.DefaultableBoolean.Default;
			this.BorderStyleCaption			= Infragistics.Win.UIElementBorderStyle.Default;
            this.BorderStylePane			= Infragistics.Win.UIElementBorderStyle.Default;
            // The -1 default passes the setters' minimum check, so these assignments never throw.
            this.PaddingBottom				= PaddingDefault;
            this.PaddingTop					= PaddingDefault;
            this.PaddingLeft				= PaddingDefault;
            this.PaddingRight				= PaddingDefault;
            this.TabWidth					= TabWidthDefault;
            this.DoubleClickAction			= PaneDoubleClickAction.Default;
            this.GrabHandleStyle			= CaptionGrabHandleStyle.Default;

            // The selected appearances are reset last. Their order relative to the other resets
            // has no effect on the values that result.
            this.ResetSelectedSlidingGroupAppearance();
            this.ResetSelectedTabAppearance();
		}
		#endregion // Reset

		#region InitControl

		/// <summary>
		/// This records the owning manager without copying any settings. Later appearance reads
		/// bind their holders to this manager's Appearances collection.
		/// </summary>
		internal void InitControl( UltraDockManager manager )
		{
			// Reassigning the same manager, including null to null, is skipped.
			if ( manager == this.manager )
				return;

			this.manager = manager;
		}
		#endregion //InitControl

        #region IntializeFrom

        /// <summary>
        /// Intializes the values from one PaneSettings object into another.
        /// </summary>
        /// <param name="source">Source PaneSettings object from which to get the settings.</param>
        protected internal void InitializeFrom(PaneSettings source)
        {
            // The target is reset first, so any property the source leaves at its default ends up
            // at the default here too. A null source therefore yields a fully reset object.
            this.Reset();

            if (null == source)
                return;

            
            // The getter is read only to make sure the target holder exists and is subscribed
            // before copying into it.
            if (source.HasAppearance)
            {
                // ensure that we have an appearance
                _ = this.Appearance;

                // The copy goes into this object's own holder, so source and target never share a
                // holder.
                this.appearanceHolder.InitializeFrom(source.appearanceHolder);
            }
            else if (this.HasAppearance)
                this.appearanceHolder.Reset();            

            // The else branches below are reached only if Reset above left an appearance in place,
            // since Reset already clears populated holders.
            if (source.HasActiveCaptionAppearance)
            {
                // ensure that we have an appearance
                _ = this.ActiveCaptionAppearance;

                this.activeCaptionAppearanceHolder.InitializeFrom(source.activeCaptionAppearanceHolder);
            }
            else if (this.HasActiveCaptionAppearance)
                this.activeCaptionAppearanceHolder.Reset();            
            
            if (source.HasActivePaneAppearance)
            {
                // ensure that we have an appearance
                _ = this.ActivePaneAppearance;

                this.activePaneAppearanceHolder.InitializeFrom(source.activePaneAppearanceHolder);
            }
            else if (this.HasActivePaneAppearance)
                this.activePaneAppearanceHolder.Reset();            
            
            if (source.HasActiveSlidingGroupAppearance)
            {
                // ensure that we have an appearance
                _ = this.ActiveSlidingGroupAppearance;

                this.activeSlidingGroupAppearanceHolder.InitializeFrom(source.activeSlidingGroupAppearanceHolder);
            }
            else if (this.HasActiveSlidingGroupAppearance)
                this.activeSlidingGroupAppearanceHolder.Reset();            
            
            if (source.HasActiveTabAppearance)
            {
                // ensure that we have an appearance
                _ = this.ActiveTabAppearance;

                this.activeTabAppearanceHolder.InitializeFrom(source.activeTabAppearanceHolder);
            }
            else if (this.HasActiveTabAppearance)
                this.activeTabAppearanceHolder.Reset();            
            
            if (source.HasCaptionAppearance)
            {
                // ensure that we have an appearance
                _ = this.CaptionAppearance;

                this.captionAppearanceHolder.InitializeFrom(source.captionAppearanceHolder);
            }
            else if (this.HasCaptionAppearance)
                this.captionAppearanceHolder.Reset();            
            
            if (source.HasHotTrackingCaptionAppearance)
            {
                // ensure that we have an appearance
                _ = this.HotTrackingCaptionAppearance;

                this.hotTrackingCaptionAppearanceHolder.InitializeFrom(source.hotTrackingCaptionAppearanceHolder);
            }
            else if (this.HasHotTrackingCaptionAppearance)
                this.hotTrackingCaptionAppearanceHolder.Reset();            
            
            if (source.HasHotTrackingSlidingGroupAppearance)
            {
                // ensure that we have an appearance
                _ = this.HotTrackingSlidingGroupAppearance;

                this.hotTrackingSlidingGroupAppearanceHolder.InitializeFrom(source.hotTrackingSlidingGroupAppearanceHolder);
            }
            else if (this.HasHotTrackingSlidingGroupAppearance)
                this.hotTrackingSlidingGroupAppearanceHolder.Reset();            
            
            if (source.HasHotTrackingTabAppearance)
            {
                // ensure that we have an appearance
                _ = this.HotTrackingTabAppearance;

                this.hotTrackingTabAppearanceHolder.InitializeFrom(source.hotTrackingTabAppearanceHolder);
            }
            else if (this.HasHotTrackingTabAppearance)
                this.hotTrackingTabAppearanceHolder.Reset();            
            
            if (source.HasPaneAppearance)
            {
                // ensure that we have an appearance
                _ = this.PaneAppearance;

                this.paneAppearanceHolder.InitializeFrom(source.paneAppearanceHolder);
            }
            else if (this.HasPaneAppearance)
                this.paneAppearanceHolder.Reset();            
            
            if (source.HasSlidingGroupAppearance)
            {
                // ensure that we have an appearance
                _ = this.SlidingGroupAppearance;

                this.slidingGroupAppearanceHolder.InitializeFrom(source.slidingGroupAppearanceHolder);
            }
            else if (this.HasSlidingGroupAppearance)
                this.slidingGroupAppearanceHolder.Reset();            
            
            if (source.HasTabAppearance)
            {
                // ensure that we have an appearance
                _ = this.TabAppearance;

                this.tabAppearanceHolder.InitializeFrom(source.tabAppearanceHolder);
            }
            else if (this.HasTabAppearance)
                this.tabAppearanceHolder.Reset();            
            
            if (source.HasSelectedSlidingGroupAppearance)
            {
                // ensure that we have an appearance
                _ = this.SelectedSlidingGroupAppearance;

                this.selectedSlidingGroupAppearanceHolder.InitializeFrom(source.selectedSlidingGroupAppearanceHolder);
            }
            else if (this.HasSelectedSlidingGroupAppearance)
                this.selectedSlidingGroupAppearanceHolder.Reset();            
            
            if (source.HasSelectedTabAppearance)
            {
                // ensure that we have an appearance
                _ = this.SelectedTabAppearance;

                this.selectedTabAppearanceHolder.InitializeFrom(source.selectedTabAppearanceHolder);
            }
            else if (this.HasSelectedTabAppearance)
                this.selectedTabAppearanceHolder.Reset();            
            
            if (source.HasHorizontalCaptionGrabHandleAppearance)
            {
                // ensure that we have an appearance
                _ = this.HorizontalCaptionGrabHandleAppearance;

                this.horizontalCaptionGrabHandleAppearanceHolder.InitializeFrom(source.horizontalCaptionGrabHandleAppearanceHolder);
            }
            else if (this.HasHorizontalCaptionGrabHandleAppearance)
                this.horizontalCaptionGrabHandleAppearanceHolder.Reset();
            
            if (source.HasVerticalCaptionGrabHandleAppearance)
            {
                // ensure that we have an appearance
                _ = this.VerticalCaptionGrabHandleAppearance;

                this.verticalCaptionGrabHandleAppearanceHolder.InitializeFrom(source.verticalCaptionGrabHandleAppearanceHolder);
            }
            else if (this.HasVerticalCaptionGrabHandleAppearance)
                this.verticalCaptionGrabHandleAppearanceHolder.Reset();


            // Set Properties.
            //
            this.allowClose						= source.AllowClose;						
            // Fields are assigned directly, bypassing the setters. No validation runs and no
            // change events are raised for these copies, which is acceptable because the source's
            // values already passed its own setters.
            this.allowPin						= source.AllowPin;						
            this.allowDragging					= source.AllowDragging;					
            this.allowFloating					= source.AllowFloating;					
            this.allowMaximize					= source.AllowMaximize;					
            this.allowMinimize					= source.AllowMinimize;					
            this.allowResize					= source.AllowResize;					
            this.allowDockBottom				= source.AllowDockBottom;				
            this.allowDockLeft					= source.AllowDockLeft;					
            this.allowDockRight					= source.AllowDockRight;					
            this.allowDockTop					= source.AllowDockTop;					
            this.showCaption					= source.ShowCaption;					
            this.borderStyleCaption				= source.BorderStyleCaption;				
            this.borderStylePane				= source.BorderStylePane;				
            this.paddingBottom					= source.PaddingBottom;					
            this.paddingLeft					= source.PaddingLeft;					
            this.paddingTop						= source.PaddingTop;						
            this.paddingRight					= source.PaddingRight;					
            this.tabWidth						= source.TabWidth;						
            this.doubleClickAction				= source.DoubleClickAction;				
            // These three read the source fields directly. The values match what the public
            // getters return.
            this.canDisplayAsMdiChild			= source.canDisplayAsMdiChild;			
            this.allowDockAsTab					= source.allowDockAsTab;
            this.grabHandleStyle				= source.grabHandleStyle;				
                        
            

            // Clone Tag
            //
            if (source.ShouldSerializeTag())
                this.tagValue = source.Tag;
        }

        #endregion //IntializeFrom

        #region OnSubObjectPropChanged
        /// <summary>
		/// Called when a property a sub-object is modified.
		/// </summary>
		/// <param name="propChange">Change notification information.</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange ) 
		{
			// The chain stops at the first holder whose root appearance raised the change, so each
			// change is forwarded under exactly one property id. Each Has check guards the
			// RootAppearance access.
			if ( ( this.HasAppearance ) && (propChange.Source == this.appearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.Appearance, propChange );
			}
			else if ( ( this.HasActiveCaptionAppearance ) && (propChange.Source == this.activeCaptionAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.ActiveCaptionAppearance, propChange );
			}

			else if ( ( this.HasActivePaneAppearance ) && (propChange.Source == this.activePaneAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.ActivePaneAppearance, propChange );
			}
				
			else if ( ( this.HasActiveTabAppearance ) && (propChange.Source == this.activeTabAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.ActiveTabAppearance, propChange );
			}

			else if ( ( this.HasCaptionAppearance ) && (propChange.Source == this.captionAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.CaptionAppearance, propChange );
			}

			else if ( ( this.HasHotTrackingCaptionAppearance ) && (propChange.Source == this.hotTrackingCaptionAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.HotTrackingCaptionAppearance, propChange );
			}

			else if ( ( this.HasHotTrackingTabAppearance ) && (propChange.Source == this.hotTrackingTabAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.HotTrackingTabAppearance, propChange );
			}

			else if ( ( this.HasTabAppearance ) && (propChange.Source == this.tabAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.TabAppearance, propChange );
			}
				
			else if ( ( this.HasPaneAppearance ) && (propChange.Source == this.paneAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.PaneAppearance, propChange );
			}
				
			else if ( ( this.HasActiveSlidingGroupAppearance ) && (propChange.Source == this.activeSlidingGroupAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.ActiveSlidingGroupAppearance, propChange );
			}

			else if ( ( this.HasHotTrackingSlidingGroupAppearance ) && (propChange.Source == this.hotTrackingSlidingGroupAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.HotTrackingSlidingGroupAppearance, propChange );
			}

			else if ( ( this.HasSlidingGroupAppearance ) && (propChange.Source == this.slidingGroupAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.SlidingGroupAppearance, propChange );
			}
				
			else if ( ( this.HasHorizontalCaptionGrabHandleAppearance ) && (propChange.Source == this.horizontalCaptionGrabHandleAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.HorizontalCaptionGrabHandleAppearance, propChange );
			}

			else if ( ( this.HasVerticalCaptionGrabHandleAppearance ) && (propChange.Source == this.verticalCaptionGrabHandleAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.VerticalCaptionGrabHandleAppearance, propChange );
			}

			else if ( ( this.HasSelectedTabAppearance ) && (propChange.Source == this.selectedTabAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.SelectedTabAppearance, propChange );
			}

			else if ( ( this.HasSelectedSlidingGroupAppearance ) && (propChange.Source == this.selectedSlidingGroupAppearanceHolder.RootAppearance) )
			{
				this.NotifyPropChange( PropertyIds.SelectedSlidingGroupAppearance, propChange );
			}


			// The base handler runs after the property-specific notification, whether or not a
			// holder matched.
			base.OnSubObjectPropChanged( propChange );
		}
		#endregion

		#region OnDispose

		/// <summary>
		/// Invoked when this object is being disposed of.
		/// </summary>
		protected override void OnDispose()
		{
			// The manager reference is dropped first, so nothing below rebinds a holder to its
			// collection.
			this.manager = null;

			if ( this.activeCaptionAppearanceHolder != null )
			{
				// The handler is detached before reset, so resetting the holder does not echo
				// events back into this object.
				this.activeCaptionAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.activeCaptionAppearanceHolder.Reset();
				// Nulling the field makes the Has properties read false afterwards.
				this.activeCaptionAppearanceHolder = null;
			}
			if ( this.activePaneAppearanceHolder != null )
			{
				this.activePaneAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.activePaneAppearanceHolder.Reset();
				this.activePaneAppearanceHolder = null;
			}
			if ( this.activeTabAppearanceHolder != null )
			{
				this.activeTabAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.activeTabAppearanceHolder.Reset();
				this.activeTabAppearanceHolder = null;
			}
			if ( this.captionAppearanceHolder != null )
			{
				this.captionAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.captionAppearanceHolder.Reset();
				this.captionAppearanceHolder = null;
			}
			if ( this.hotTrackingCaptionAppearanceHolder != null )
			{
				this.hotTrackingCaptionAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.hotTrackingCaptionAppearanceHolder.Reset();
				this.hotTrackingCaptionAppearanceHolder = null;
			}
			if ( this.hotTrackingTabAppearanceHolder != null )
			{
				this.hotTrackingTabAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.hotTrackingTabAppearanceHolder.Reset();
				this.hotTrackingTabAppearanceHolder = null;
			}
			if ( this.paneAppearanceHolder != null )
			{
				this.paneAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.paneAppearanceHolder.Reset();
				this.paneAppearanceHolder = null;
			}
			if ( this.tabAppearanceHolder != null )
			{
				this.tabAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.tabAppearanceHolder.Reset();
				this.tabAppearanceHolder = null;
			}
			if ( this.slidingGroupAppearanceHolder != null )
			{
				this.slidingGroupAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.slidingGroupAppearanceHolder.Reset();
				this.slidingGroupAppearanceHolder = null;
			}
			if ( this.activeSlidingGroupAppearanceHolder != null )
			{
				this.activeSlidingGroupAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.activeSlidingGroupAppearanceHolder.Reset();
				this.activeSlidingGroupAppearanceHolder = null;
			}
			if ( this.hotTrackingSlidingGroupAppearanceHolder != null )
			{
				this.hotTrackingSlidingGroupAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.hotTrackingSlidingGroupAppearanceHolder.Reset();
				this.hotTrackingSlidingGroupAppearanceHolder = null;
			}

			// This helper takes the field by reference so that it can null the field itself after
			// detaching and resetting.
			this.DisposeAppearanceHolder( ref this.horizontalCaptionGrabHandleAppearanceHolder );
			this.DisposeAppearanceHolder( ref this.verticalCaptionGrabHandleAppearanceHolder );

			if ( this.appearanceHolder != null )
			{
				this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearanceHolder.Reset();
				this.appearanceHolder = null;
			}			
			
			// This calls into the base class after all holders are released.
			base.Dispose();
		}
		#endregion // OnDispose

		#region GetObjectData
		/// <summary>
		/// Invoked to serialize additional members from a derived class.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> object that contains the additional information.</param>
		/// <param name="context">Information about the context of the serialization.</param>
		protected virtual void GetObjectData( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
		}
		#endregion // GetObjectData

		#region OnDeserialization
		/// <summary>
		/// Invoked after the deserialization of the object. This allows for initialization of non-serializeable members.
		/// </summary>
		/// <param name="sender">The Sender</param>
		protected virtual void OnDeserialization( object sender ) 
		{
		}
		#endregion // OnDeserialization

		#region DisposeAppearanceHolder
		/// <summary>
		/// The field is passed by ref, so setting the parameter to null clears the caller's field.
		/// A null field is left untouched.
		/// </summary>
		private void DisposeAppearanceHolder( ref Infragistics.Win.AppearanceHolder appearanceHolder )
		{
			if ( null != appearanceHolder )
			{
				// The handler is detached before Reset, so the reset raises no notification
				// through this object.
				appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				appearanceHolder.Reset();
				appearanceHolder = null;
			}
		}
		#endregion // DisposeAppearanceHolder
		
		#region IDeserializationCallback.OnDeserialization
		/// <summary>
		/// This runs after the whole graph is deserialized. Handlers cannot be attached in the
		/// reading constructor, because the holders were not created through the getters and so
		/// carry no subscription.
		/// </summary>
		void IDeserializationCallback.OnDeserialization( object sender )
		{
			if ( this.activeCaptionAppearanceHolder != null )
			{
				// Each restored holder is subscribed exactly once here. Holders that were not in
				// the stream stay null and are created lazily later with their own subscription.
				this.activeCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.activePaneAppearanceHolder != null )
			{
				this.activePaneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.activeTabAppearanceHolder != null )
			{
				this.activeTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.captionAppearanceHolder != null )
			{
				this.captionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.hotTrackingCaptionAppearanceHolder != null )
			{
				this.hotTrackingCaptionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.hotTrackingTabAppearanceHolder != null )
			{
				this.hotTrackingTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.paneAppearanceHolder != null )
			{
				this.paneAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.tabAppearanceHolder != null )
			{
				this.tabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.slidingGroupAppearanceHolder != null )
			{
				this.slidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.activeSlidingGroupAppearanceHolder != null )
			{
				this.activeSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.hotTrackingSlidingGroupAppearanceHolder != null )
			{
				this.hotTrackingSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.appearanceHolder != null )
			{
				this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.selectedSlidingGroupAppearanceHolder != null )
			{
				this.selectedSlidingGroupAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.selectedTabAppearanceHolder != null )
			{
				this.selectedTabAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.horizontalCaptionGrabHandleAppearanceHolder != null )
			{
				this.horizontalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			if ( this.verticalCaptionGrabHandleAppearanceHolder != null )
			{
				this.verticalCaptionGrabHandleAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}



			// Derived classes get their hook only after the base holders are wired.
			this.OnDeserialization( sender );
		}
		#endregion // IDeserializationCallback.OnDeserialization


	}
}
