using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for SkinAppearance.
	/// </summary>
	public class SkinAppearance : ChartAppearance, ICloneable
	{
		#region Private Variables
        /// <summary>
        /// true by default, matching the DefaultValue attribute and the reset below.
        /// </summary>
        private bool _ApplyRowWise;
		private PaintElement[] _PaintElement;
        private PaintElementCollection _PEs;
		#endregion

		#region Constructor
		
		/// <summary> 
		/// Creates a skin appearance object
		/// </summary>
		/// <param name="component">Owning ChartCompoenent</param>
		/// <returns>A skin appearance</returns>
		/// <remarks>Additional Information:
		/// Option 1
		/// <p class="code">Dim sa As SkinAppearance = New SkinAppearance(chart1.TabGallery)<br>
		/// sa.Border.Color = Color.Fuchsia<br>
		/// sa.ApplyRowWise = False<br>
		/// 
		/// sa.PEs.Add = New PaintElement(Color.Red, Color.Black)<br>
		/// UltraChart1.Tab0.DataColors = sa</br>
		/// </p>
		/// 
		/// Option 2
		/// <p class="code">Dim sa As New SkinAppearance(chart1.TabGallery)<br>
		/// sa.BackColor = Color.Black<br>
		/// 
		/// sa.PEs.Add = New PaintElement(Color.Red, Color.Black)<br>
		/// UltraChart1.Tab0.DataAppearance.Prototype = sa</br>
		/// </p>
		/// </remarks>
		public SkinAppearance(IChartComponent component) : base( component )
		{
            this._ApplyRowWise = true;
			// An empty array rather than null, so ToString reports a count and
			// ShouldSerializePaintElement returns false.
			PaintElement[] dummyDataArray = new PaintElement[0];
			this._PaintElement = dummyDataArray;
            this._PEs = new PaintElementCollection(component);
		}
		#endregion

		#region Properties
        /// <summary> 
        /// Get or sets the value that determines how paint elements are applied to data points.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("SR_268")]
        public bool ApplyRowWise
        {
            get
            {
                return this._ApplyRowWise;
            }
            set
            {
                this._ApplyRowWise = value;
                UpdateAll(false, true);
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected bool ShouldSerializeApplyRowWise()
        {
            bool defaultValue = true;
            return this._ApplyRowWise != defaultValue;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void ResetApplyRowWise()
        {
            this._ApplyRowWise = true;
        } 

		/// <summary>Determines string value of object</summary>
		/// <returns>A string representation of this instance.</returns>
		/// <remarks>Additional Information
		/// <p class="body">You should override ToString() for a reference type when that type
		/// conceptually represents data that should be treated by value. Furthermore, the type 
		/// has methods for constructing the string representations in the culture specified by 
		/// a NumberFormatInfo or specified by a whole number base.
		/// see also Object.ToString() in the .NET Framework Class Library(NDP) Referance(SDK).</p></remarks>
		public override string ToString() 
		{
			// Tests the obsolete array but reports the count of PEs, so a null array gives "none"
			// even when PEs holds elements.
			if(this._PaintElement!=null)
				return this.PEs.Count + " - element(s)";
			else
				return "none";
		}

		#region Serialization is Cool!

        /// <summary>
        /// Gets a collection of <see cref="PaintElement"></see> objects.
        /// </summary>
        /// <remarks>
        /// <p class="body">The <see cref="PaintElement"></see> objects within the 
        /// collection are assigned to plots within a chart based on the setting of the 
        /// <see cref="ApplyRowWise"></see> property.</p>
        /// </remarks>
        /// <seealso cref="PaintElement"></seealso>
        /// <seealso cref="ApplyRowWise"></seealso>
        [PersistenceMode( PersistenceMode.InnerProperty )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        [EditorAttribute( "Infragistics.UltraChart.Resources.Editor.PaintElementCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [LocalizedDescription("SR_269")]
		[NotifyParentPropertyAttribute( true )]
        public PaintElementCollection PEs
        {
            get
            {
                // Built on demand so PEs never returns null, even if the field was never set.
                if (this._PEs == null)
                {
                    this._PEs = new PaintElementCollection(this.component);
                }
                return this._PEs;
            }
        } 
 
        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        protected bool ShouldSerializePEs()
        {
            return this.PEs != null && this.PEs.Count > 0;
        }

        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public void ResetPEs()
        {
            this.PEs.Clear();
        }

        /// <summary>
        /// Gets a collection of <see cref="PaintElement"></see> objects.
        /// </summary>
        /// <returns>A <see cref="PaintElementCollection"></see>.</returns>
        /// <remarks>
        /// <p class="body">The <see cref="PaintElement"></see> objects within the 
        /// collection are assigned to plots within a chart based on the setting of the 
        /// <see cref="ApplyRowWise"></see> property.</p>
        /// </remarks>
        /// <seealso cref="PaintElement"></seealso>
        /// <seealso cref="ApplyRowWise"></seealso>
        /// <seealso cref="PEs"></seealso>
        public PaintElementCollection GetElements()
        {
            return this.PEs;
        }
 
		/// <summary>Gets or sets PaintElement array.</summary>
		/// <remarks>Obsolete!  Use PEs</remarks>
		[Obsolete("PaintElement [the array] is obsolete.  Please use PEs [the collection] instead.")]
		[LocalizedDescription("SR_269")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public PaintElement[] PaintElement 
		{
			get
			{
				return this._PaintElement;
			}
			set
			{
				// The obsolete array and PEs are kept in step: the collection is cleared and
				// refilled from the array.
				this._PaintElement = value;
                this.PEs.Clear();
                // A null or empty array just leaves PEs empty.
                if (value != null && value.Length > 0)
                {
                    foreach (PaintElement element in value)
                    {
                        this.PEs.Add(element);
                    }
                }
				UpdateAll(false,true);
			}
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializePaintElement()
		{
			return (this._PaintElement!=null && this._PaintElement.Length > 0);
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetPaintElement() 
		{
			// Clears only the array, not PEs.
			this._PaintElement = new PaintElement[0];
		}
				
		#endregion

		#region ShouldSerialize
		
		[EditorBrowsableAttribute( EditorBrowsableState.Never )]	
		public bool ShouldSerialize()
		{
			// Persisted when row-wise is off or either the array or the collection has elements.
			return this.ShouldSerializeApplyRowWise() 
                || this.ShouldSerializePaintElement()
                || this.ShouldSerializePEs();
		}
			
		#endregion

		#region ICloneable Interface for Skin Appearance

		object ICloneable.Clone()
		{
			return this.Clone( );
		}
		/// <summary>Creates a copy of the skin appearance instance</summary>
		/// <returns>A skin appearance with properties equal to itself</returns>
		/// <remarks>Additional Infomation:
		/// <p class="body">The copied object does not have a parent.
		/// The copied onbject will have the same component reference as its
		/// own.</p></remarks>
		public SkinAppearance Clone()
		{
			// The copy is created with only the component and no parent appearance.
			SkinAppearance skin = new SkinAppearance(this.component);
			skin.ApplyRowWise = this.ApplyRowWise;
			skin.PEs.Clear();
			// The elements themselves are added to the copy, so the clone and the original share
			// the same PaintElement instances.
			foreach (PaintElement element in this.PEs)
			{
				skin.PEs.Add(element);
			}
			return skin;
		}
		#endregion

		#endregion
	}
}
