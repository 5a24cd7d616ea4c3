namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using Infragistics.UltraChart.Resources.Editor;
	using Infragistics.UltraChart.Shared.Styles;

	#endregion //Using directives

	/// <summary>
	/// Defines a collection of AxisLabelLayoutBehavior objects.
	/// </summary>
	[Editor( "Infragistics.UltraChart.Resources.Editor.AxisLabelLayoutBehaviorCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
	public class AxisLabelLayoutBehaviorCollection : ChartCollectionBase
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of AxisLabelLayoutBehaviorCollection.
		/// </summary>
		public AxisLabelLayoutBehaviorCollection() : this( null )
		{
		}

		/// <summary>
		/// Creates a new instance of AxisLabelLayoutBehaviorCollection.
		/// </summary>
		/// <param name="chartComponent"></param>
		public AxisLabelLayoutBehaviorCollection( IChartComponent chartComponent )
			: base( chartComponent )
		{
		}

		#endregion //Constructor

		#region AddRange

		/// <summary>
		/// Adds a range of behaviors into the collection.
		/// </summary>
		/// <param name="items"></param>
		public virtual void AddRange( AxisLabelLayoutBehavior[] items )
		{
			this.AddItems( items );
		}

		#endregion //AddRange

		#region Indexer

		/// <summary>
		/// Returns/sets an item in the collection.
		/// </summary>
		public virtual AxisLabelLayoutBehavior this[ int index ]
		{
			get
			{
				return this.GetItem( index ) as AxisLabelLayoutBehavior;
			}
			set
			{
				this.SetItem( index, value );
			}
		}

		#endregion //Indexer

		#region Add

		/// <summary>
		/// Adds an item the collection.
		/// </summary>
		/// <param name="Behavior"></param>
		/// <returns></returns>
		public virtual int Add( AxisLabelLayoutBehavior Behavior )
		{
			return this.AddItem( Behavior );
		}
	
		#endregion //Add

		#region GetDefaultCollection

		private static AxisLabelLayoutBehavior[] GetRepeatingDefaultEffectsPart()
		{
			// Wrap is listed first and stagger and rotate follow it, because of how WrapText does
			// its sizing. New objects are created on each call so that the two repeats do not
			// share instances.
			WrapTextAxisLabelLayoutBehavior behavior2 = new WrapTextAxisLabelLayoutBehavior( ); // Has to be first due to how WrapText currently does it's sizing calculations.

			StaggerAxisLabelLayoutBehavior part1Behavior1 = new StaggerAxisLabelLayoutBehavior( );

			RotateAxisLabelLayoutBehavior part1Behavior2 = new RotateAxisLabelLayoutBehavior( );


			return new AxisLabelLayoutBehavior[]{behavior2, part1Behavior1, part1Behavior2};

		}

		/// <summary>
		/// Returns the recommended default collection of behaviors that controls the changes an axis makes to it's labels when collisions are detected.
		/// </summary>
		/// <returns></returns>
		public static AxisLabelLayoutBehaviorCollection GetDefaultCollection()
		{
			return GetDefaultCollection( null );
		}

		/// <summary>
		/// Returns the recommended default collection of behaviors that controls the changes an axis makes to it's labels when collisions are detected.
		/// </summary>
		/// <returns></returns>
		public static AxisLabelLayoutBehaviorCollection GetDefaultCollection( AxisLabelAppearanceBase labelsApp )
		{

			// Part1


			AxisLabelLayoutBehaviorCollection defaultBehaviorCollection = new AxisLabelLayoutBehaviorCollection( );

			FontScalingAxisLabelLayoutBehavior part1Behavior1 = new FontScalingAxisLabelLayoutBehavior( );

			// Rollback is turned off so that the reduced font stays in place while the behaviors
			// after it try to fit.
			part1Behavior1.EnableRollback = false;

			defaultBehaviorCollection.Add( part1Behavior1 );

			defaultBehaviorCollection.AddRange( AxisLabelLayoutBehaviorCollection.GetRepeatingDefaultEffectsPart() );



			// Part2

			part1Behavior1 = new FontScalingAxisLabelLayoutBehavior( );

			part1Behavior1.EnableRollback = false;

			// The second pass lets the font go lower than the default minimum of 7, down to 5.9,
			// and then the wrap, stagger and rotate steps are tried again.
			part1Behavior1.MinimumSize = 5.9f;

			defaultBehaviorCollection.Add( part1Behavior1 );

			defaultBehaviorCollection.AddRange( AxisLabelLayoutBehaviorCollection.GetRepeatingDefaultEffectsPart() );



			// Part3
			ClipTextAxisLabelLayoutBehavior behavior5 = new ClipTextAxisLabelLayoutBehavior( );
			// Clipping is kept on unless the labels use a custom orientation at an angle that is
			// not a multiple of 90 degrees. A null appearance always clips.
			behavior5.ClipText = ( labelsApp == null || 
				/* clipping the text can cause .NET exceptions to get thrown because GDI+ doesn't diligently check validity of the string 
				 * format settings. If the settings used to measure the string size differ from the settings used to draw the string,
				 * then it will report that the trailing whitespace characters fit on the last line when in fact they don't. If we then
				 * don't clip them, then the string will fail to draw and throw an exception. Added the condition here so we don't clip
				 * unless we have to - which means not using a custom angle. We could substitute our own exception handling here instead
				 * of using this condition, but it will be a lot more code and debug than is warrented considering we will probably end 
				 * up clearing the text. */
				labelsApp.Orientation != TextOrientation.Custom ||
				labelsApp.OrientationAngle % 90 == 0 );
			// Clip text comes last, as the final fallback once the scaling and repeating steps
			// have run.
			defaultBehaviorCollection.Add( behavior5 );


			return defaultBehaviorCollection;
		}
		#endregion //GetDefaultCollection

	}
}
