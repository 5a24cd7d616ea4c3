#region Using directives

using System;
using System.ComponentModel;
using System.Text;


using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;



#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Abstract associated with chart elements that can be nested inside of one another.
	/// </summary>
	public abstract class ChartAppearance : IProvideChartComponent
	{

		#region Fields

		/// <summary>
		/// The component link and flags are marked NonSerialized, so a deserialized appearance has
		/// no component until SetComponent is called again.
		/// </summary>
		[NonSerialized]
		internal IChartComponent component;
		[NonSerialized]
		private bool _Dirty;
		[NonSerialized]
		private bool _NoUpdate;

		#endregion //Fields

		#region Properties

		/// <summary>
		/// Gets or sets the associated <see cref="IChartComponent"/> component.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual IChartComponent ChartComponent
		{
			get
			{
				return this.component;
			}
			set
			{
				SetComponent(value);
			}
		}
		#endregion //Properties

		#region Protected Impl Properties

		/// <summary>
		/// Indicates if the element needs an update.
		/// </summary>
		protected bool dirty
		{
			get
			{
				return _Dirty;
			}
			set
			{
				_Dirty = value;
			}
		}
		/// <summary>
		/// Indicates if the element should be updated on property changes.
		/// </summary>
		protected bool noUpdate
		{
			get
			{
				return _NoUpdate;
			}
			set
			{
				_NoUpdate = value;
			}
		}		

		#endregion //Protected Impl Properties



		#region Actual Messages
		/// <summary>
		/// Gets the general error message for out-of-range property settings.
		/// Values below the minimum will not be accepted.
		/// </summary>
		/// <remarks>
		/// Values below the minimum will not be accepted.
		/// </remarks>		
		private string propOutOfRangeMsg = "The value of this property must be between {0} and {1}";

		/// <summary>
		/// Gets the general error message for out-of-range property settings.
		/// Values outside of the minimum and maximum will not be accepted.
		/// </summary>
		/// <remarks>
		/// Values outside of the minimum and maximum will not be accepted.
		/// </remarks>
		private string propOutOfRangeMsg2 = "The value of this property must be between {0:E6} and {1:E6}";


		/// <summary>
		/// 
		/// Gets the general error message for intervals confined to log scales.
		/// Values below the minimum or minimum must be greater than zero for logarithmic scales.
		/// </summary>
		/// <remarks>
		/// Values below the minimum or minimum must be greater than zero for logarithmic scales.
		/// </remarks>		
		private string logMsg = string.Empty;
		#endregion //Actual Messages


		/// <summary>
		/// Initializes a new instance of the <see cref="ChartAppearance"/> class.
		/// </summary>
		protected ChartAppearance()
		{
			// Only propOutOfRangeMsg is localized here, so propOutOfRangeMsg2 keeps its literal
			// text and logMsg stays empty when this constructor is used.
			propOutOfRangeMsg = SR.GetString("SR_189");
		}


		/// <summary>
		/// Initializes a new class instance of <see cref="ChartAppearance"/> class.
		/// </summary>
		/// <param name="component">Associated with the <see cref="Appearance"/>.</param>
		protected ChartAppearance(IChartComponent component)
		{
			this.component = component;

			// Initialize the actual messages
			propOutOfRangeMsg = SR.GetString("SR_189");
			propOutOfRangeMsg2 = SR.GetString("SR_247");
			logMsg = SR.GetString("SR_248");
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		/// <param name="component"></param>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void SetComponent(IChartComponent component)
		{
			this.component = component;
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsDirty()
		{
			return dirty;
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void SetDirty(bool dirty)
		{
			this.dirty = dirty;
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void SetNoUpdate(bool noUpdate)
		{
			this.noUpdate = noUpdate;
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool GetNoUpdate()
		{
			return noUpdate;
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		/// <param name="resize"></param>
		/// <param name="invalidate"></param>
		protected internal virtual void UpdateAll(bool resize, bool invalidate)
		{
			// With noUpdate set or no component attached, nothing is resized, invalidated or
			// notified; OnUpdated fires even when both resize and invalidate are false.
			if(noUpdate == false && component != null)
			{
				if(resize) 
					component.ResizeAll();

				if(invalidate)
					component.Invalidate(CacheLevel.LayerLevelCache);

				component.OnUpdated();
			}
		}

		// These are here for legacy purposes.  Internal Use Only
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		/// <param name="propName"></param>
		/// <param name="propValue"></param>
		/// <param name="minValue"></param>
		/// <param name="maxValue"></param>
		internal void ValidatePropertyInt(string propName, int propValue, int minValue, int maxValue)
		{
			// Both bounds are inclusive, so minValue and maxValue themselves are accepted.
			if (propValue < minValue || propValue > maxValue)
				throw new ArgumentOutOfRangeException(propName, propValue, string.Format(this.propOutOfRangeMsg, minValue.ToString(), maxValue.ToString()));
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		/// <param name="propName"></param>
		/// <param name="propValue"></param>
		/// <param name="minValue"></param>
		/// <param name="maxValue"></param>
		internal void ValidatePropertyDouble(string propName, double propValue, double minValue, double maxValue)
		{
			if (propValue < minValue || propValue > maxValue)
				throw new ArgumentOutOfRangeException(propName, propValue, string.Format(this.propOutOfRangeMsg, minValue, maxValue));
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		/// <param name="propName"></param>
		/// <param name="propValue"></param>
		/// <param name="minValue"></param>
		/// <param name="maxValue"></param>
		/// <param name="decimalPlaces"></param>
		internal void ValidatePropertyDouble(string propName, double propValue, double minValue, double maxValue, double decimalPlaces)
		{
			if(propValue < minValue || propValue > maxValue)
			{    
                // The format has one 0 per decimal place; decimalPlaces of 2 gives "#.00", so 0.5
                // prints as ".50" because the # drops the leading zero.
                StringBuilder strFormat = new StringBuilder("#.");
			    for(int p=0; p<decimalPlaces; p++)
			    {
			        strFormat.Append("0");
			    }	    
			    		
			    string strMinValue = minValue.ToString(strFormat.ToString());
			    string strMaxValue = maxValue.ToString(strFormat.ToString());
			    
			    string message = string.Format(this.propOutOfRangeMsg, strMinValue, strMaxValue);				
				throw new ArgumentOutOfRangeException(propName, propValue, message);						
			}
		}

		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		/// <param name="propName"></param>
		/// <param name="propValue"></param>
		/// <param name="minValue"></param>
		/// <param name="maxValue"></param>
		/// <param name="useLogMsg"></param>
		internal void ValidatePropertyDouble2(string propName, double propValue, double minValue, double maxValue, bool useLogMsg)
		{
			if(propValue < minValue || propValue > maxValue)
			{				
				// With useLogMsg the message carries no bounds; otherwise the bounds are shown in
				// exponent form, such as 1.000000E+002.
				string message = useLogMsg ? this.logMsg : string.Format(this.propOutOfRangeMsg2, minValue, maxValue);				
				throw new ArgumentOutOfRangeException(propName, propValue, message);						
			}
		}

		/// <summary>
		/// Returns the style name.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return SR.GetString("SR_56");
		}
	}
}
