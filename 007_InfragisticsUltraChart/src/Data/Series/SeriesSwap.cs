/*
 * Transposes a series collection so that points become series. Input series are grouped by runtime
 * type, and each group is handled on its own. Within a group, the i-th point of every series goes
 * into the i-th new series of that same type. Each copied point is labelled with the name of the
 * series it came from. Each new series is labelled with the distinct labels of the points it
 * received.
 */
#region Using directives

using System;
using System.Collections;
using System.Reflection;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

#endregion // Using directives

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// SeriesSwap functions.
	/// </summary>
	internal class SeriesSwap
	{
		private SeriesSwap()
		{
		}

		/// <summary>
		/// Example: series A holding points a1, a2, a3 and series B holding b1, b2 give three new
		/// series. They are {a1→"A", b1→"B"}, {a2→"A", b2→"B"} and {a3→"A"}.
		/// </summary>
		internal static SeriesCollection Swap( SeriesCollection input )
		{
            SeriesCollection result = new SeriesCollection();

            // Adding a series to a grouping collection gives it a generated key if its Key is
            // empty, so that change is made on the input series themselves.
            Hashtable SeriesTypes = new Hashtable();
            foreach ( SeriesBase series in input )
            {
                Type type = series.GetType();
                if ( SeriesTypes[type] == null )
                    SeriesTypes[type] = new SeriesCollection();

                ( ( SeriesCollection ) SeriesTypes[type] ).Add( series );
            }

            foreach ( Type type in SeriesTypes.Keys )
            {
                SeriesCollection series = SeriesTypes[type] as SeriesCollection;
                if ( series.Count > 0 )
                {
                    IProvideDataPoints[] points = new IProvideDataPoints[series.Count];
                    PaintElementCollection[] elements = new PaintElementCollection[series.Count];
                    string[] labels = new string[series.Count];

                    // The longest point list in the group sets how many new series are built;
                    // shorter series simply contribute nothing at the higher indexes.
                    int maxCount = -1;
                    for ( int i = 0; i < series.Count; i++ )
                    {
                        points[i] = series[i].GetPoints();
                        elements[i] = series[i].PEs;
                        labels[i] = series[i].Label;

                        if ( points[i].Count > maxCount )
                            maxCount = points[i].Count;
                    }

                    if ( maxCount > 0 )
                    {
                        for ( int i = 0; i < maxCount; i++ )
                        {
                            // The new series is built through the type's public parameterless
                            // constructor, so every series type passed in needs one.
                            ConstructorInfo ci = type.GetConstructor( new Type[0] );
                            ISeries newSeries = ci.Invoke( null ) as ISeries;

                            if ( newSeries != null )
                            {
                                Hashtable LabelMaster = new Hashtable();

                                int count = 0;
                                for ( int j = 0; j < points.Length; j++ )
                                {
                                    IProvideDataPoints point = points[j];
                                    if ( i < point.Count )
                                    {
                                        IDataPoint dp = point[i];

                                        if ( dp != null )
                                        {
                                            // Point labels are trimmed and used as hashtable keys,
                                            // so duplicates and blank labels are dropped before
                                            // the new series label is built.
                                            if ( dp.Label != null && dp.Label.Trim().Length > 0 )
                                                LabelMaster[dp.Label.Trim()] = true;

                                            // Clone is called by reflection, so the copy keeps the
                                            // point's runtime type.
                                            IDataPoint insert = dp.GetType().InvokeMember( "Clone", BindingFlags.InvokeMethod, null, dp, new object[0] ) as IDataPoint;
                                            if ( insert != null )
                                            {
                                                // The copied point takes the source series label,
                                                // because it now stands for that series within a
                                                // position-based series.
                                                insert.Label = labels[j];

                                                // A point's own paint element wins when it is set
                                                // and not None. Otherwise the source series' PEs are
                                                // used. elements has one entry per series, so
                                                // elements[j % elements.Length] is just elements[j].
                                                // pec[j % pec.Count] wraps around, so j = 3 with two
                                                // elements picks pec[1].
                                                if ( dp.PE != null && dp.PE.ElementType != PaintElementType.None )
                                                    insert.PE = dp.PE;
                                                else if ( elements.Length > 0 && elements[j % elements.Length] != null && elements[j % elements.Length].Count > 0 )
                                                {
                                                    PaintElementCollection pec = elements[j % elements.Length];
                                                    insert.PE = pec[j % pec.Count];
                                                }

                                                ( ( DataPointCollection ) newSeries.GetPoints() ).AddPointInternal( insert );
                                                count++;
                                            }
                                        }
                                    }
                                }

                                // A position whose points were all null or failed to clone yields
                                // no series.
                                if ( count > 0 )
                                {
                                    string newLabel = null;
                                    int mod = 0;
                                    // Labels are joined with ", " in the hashtable's enumeration
                                    // order, which need not match the order the series were in.
                                    foreach ( string lab in LabelMaster.Keys )
                                    {
                                        newLabel = newLabel + ( mod == 0 ? "" : ", " ) + lab;
                                        mod++;
                                    }
                                    newSeries.Label = newLabel;
                                    result.Add( newSeries );
                                }
                            }
                        }
                    }
                }
            }

            return result;
		}
	}
}
