/*
 * Holds one candlestick value: a date with open, close, high, low and volume figures, plus the
 * label and empty flag passed to DataPointBase. The default constructor chains to the full one.
 * Clone copies every value and a cloned PE onto a new point.
 */
using System;

using Infragistics.UltraChart.Core;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class CandleDataPoint : DataPointBase
	{
		
		#region ClonePoint
        /// <summary>
        /// Lets code that clones through DataPointBase receive the typed CandleDataPoint copy.
        /// </summary>
        protected override DataPointBase OnClone()
        {
            return this.Clone();
        }

		/// <summary>
		/// The label and empty flag are copied, so a cloned candle keeps its label and empty state.
		/// PE is cloned so the copy does not share appearance with the
		/// original.
		/// </summary>
		public CandleDataPoint Clone()
		{
			CandleDataPoint re = new CandleDataPoint();
			re.DataBound = this.DataBound;
			re.Date = this.Date;
			re.Open =this.Open;
			re.Close=this.Close;
			re.High=this.High;
			re.Low=this.Low;
			re.Volume=this.Volume;
			re.Label = this.Label;
			re.Empty = this.Empty;
			re.PE = this.PE.Clone();
			return re;
		}
		#endregion

		#region Ctor
		/// <summary>
		/// Defaults to a date of DateTime.Now, all figures 0, an empty label and Empty false.
		/// </summary>
		public CandleDataPoint() : this(DateTime.Now,0,0,0,0,0,"",false)
		{}
		
		/// <summary>
		/// The setters store values as given; no ordering among Open, Close, High and Low is
		/// enforced here.
		/// </summary>
		public CandleDataPoint(DateTime date, double open, double close, double high, double low, double volume, string label, bool empty)
							: base(label,empty)
		{
			this.Date = date;
			this.Open = open;
			this.Close = close;
			this.High = high;
			this.Low = low;
			this.Volume = volume;
		}
		#endregion
		#region Private Members
		private DateTime _Date;
		private double _Open;
		private double _Close;
		private double _High;
		private double _Low;
		private double _Volume;
		#endregion
		#region Public Properties

		[LocalizedDescription("SR_20053_45")]
		public DateTime Date
		{
			get{return _Date;}
			set{_Date=value;}
		}
		
		[LocalizedDescription("SR_20053_46")]
		public double Open
		{
			get{return _Open;}
			set{_Open=value;}
		}
		
		[LocalizedDescription("SR_20053_47")]
		public double Close
		{
			get{return _Close;}
			set{_Close=value;}
		}
		
		[LocalizedDescription("SR_20053_48")]
		public double High
		{
			get{return _High;}
			set{_High=value;}
		}
		
		[LocalizedDescription("SR_20053_49")]
		public double Low
		{
			get{return _Low;}
			set{_Low=value;}
		}
		
		[LocalizedDescription("SR_20053_50")]
		public double Volume
		{
			get{return _Volume;}
			set{_Volume=value;}
		}

		#endregion

	}
}
