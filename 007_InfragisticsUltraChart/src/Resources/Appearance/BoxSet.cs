using Infragistics.UltraChart.Data.Series;


namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    ///  A data point that encapsulates five-number summaries.
    /// </summary>
    public class BoxSet : DataPointBase
    {
        private double _Max = 0;
        private double _Min = 0;
        private double _Q1 = 0;
        private double _Q2 = 0;
        private double _Q3 = 0;

        /// <summary>
        /// Constructs a new five-number summary.
        /// </summary>
        /// <param name="label">The label for this summary.</param>
        /// <param name="min">The minimum value in the five number summary.</param>
        /// <param name="q1">The first quartile in the five number summary.</param>
        /// <param name="median">The median (second quartile) number in the five number summary.</param>
        /// <param name="q3">The third quartile in the five number summary.</param>
        /// <param name="max">The maximum value in the five number summary.</param>
        public BoxSet(string label, double min, double q1, double median, double q3, double max)
            : base(label, false)
        {
            // Values are stored as given; the constructor never checks that min ≤ q1 ≤ median ≤ q3
            // ≤ max.
            Min = min;
            Max = max;
            Q1 = q1;
            Q2 = median;
            Q3 = q3;
        }

        

        /// <summary>
        /// Constructs a new five-number summary with default values.
        /// </summary>
        public BoxSet() : this("", 0, 0, 0, 0, 0) { }

        /// <summary>
        /// Gets or sets the maximum value in the five number summary.
        /// </summary>
        public double Max
        {
            get
            {
                return _Max;
            }
            set
            {
                _Max = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum value in the five number summary.
        /// </summary>
        public double Min
        {
            get
            {
                return _Min;
            }
            set
            {
                _Min = value;
            }
        }

        /// <summary>
        /// Gets or sets the first quartile of the five number summary.
        /// </summary>
        public double Q1
        {
            get
            {
                return _Q1;
            }
            set
            {
                _Q1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the median (second quartile) in the five number summary.
        /// </summary>
        public double Q2
        {
            get
            {
                return _Q2;
            }
            set
            {
                _Q2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the third quartile of the five number summary.
        /// </summary>
        public double Q3
        {
            get
            {
                return _Q3;
            }
            set
            {
                _Q3 = value;
            }
        }

        /// <summary>
        /// Returns a string that represents this five-number summary.
        /// </summary>
        /// <returns>The label followed by the five values.</returns>
        public override string ToString()
        {
            // For example, label "A" with 1, 2, 3, 4, 5 gives "A: [1, 2, 3, 4, 5]"; numbers use
            // the current culture's format.
            return Label + ": " +
              "[" + _Min + ", " + _Q1 + ", " + _Q2 +
              ", " + _Q3 + ", " + _Max + "]";
        }

        /// <summary>
        /// Provides a mechanism for deep-cloning this object.
        /// </summary>
        /// <returns></returns>
        protected override DataPointBase OnClone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a new copy of this object
        /// </summary>
        /// <returns></returns>
        public BoxSet Clone()
        {
            BoxSet copy = new BoxSet(this.Label, this.Min, this.Q1, this.Q2, this.Q3, this.Max);
            // The paint element is cloned so that styling the copy does not change the source
            // point.
            copy.PE = this.PE.Clone();
            copy.DataBound = DataBound;
            copy.Empty = Empty;
            // The label was already passed to the constructor; this assignment sets it again.
            copy.Label = this.Label;
            return copy;
        }
    }
}
