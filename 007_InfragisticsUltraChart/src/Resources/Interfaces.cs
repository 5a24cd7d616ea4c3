using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>The chart control as its appearances, data and layers see it.</summary>
	public interface IChartComponent
	{
		void ResetDemoData();
		object GetProperty(string propName);
		object SetProperty(string propName, object newValue);
		void Invalidate(CacheLevel cacheLevel);
		void ResizeAll();
		ChartDataEventArgs GetChartInfoFromPoint(Point point);
		ChartType ChartType { get; }
		ChartAppearance GetChartAppearance(ChartAppearanceTypes appearanceType);
		void OnAppearanceChanged();
		object GetComponentInfo();
		void Subscribe(string evtName, EventHandler handler);
		void OnInterpolateValues(InterpolateValuesEventArgs e);
		bool IsSavingPreset { get; }
		bool DataBindMe { get; set; }
		void OnUpdated();
		RenderingType RenderingType { get; }
		bool IsDesignMode();
		SeriesCollection Series { get; }
		ISite Site { get; }
	}

	/// <summary>An object that knows the chart it belongs to.</summary>
	public interface IProvideChartComponent
	{
		IChartComponent ChartComponent { get; set; }
	}

	/// <summary>A collection of chart settings.</summary>
	public interface IChartCollection
	{
		void RemoveAt(int index);
	}

	/// <summary>Tabular data a chart draws: rows and columns of values with labels.</summary>
	public interface IChartData
	{
		int GetRowCount();
		int GetColumnCount();
		double GetDataMax();
		double GetDataMin();
		double GetValue(int row, int column);
		string GetStringValue(int row, int column);
		object GetObjectValue(int row, int column);
		object GetRowLabel(int row);
		object GetColumnLabel(int column);
		void SetRowLabelsColumn(int column);
		int GetRowLabelsColumn();
		void SetUseRowLabels(bool use);
		bool GetUseRowLabels();
		double GetDataMaxColumn(int column);
		double GetDataMinColumn(int column);
		double GetDataMaxRow(int row);
		double GetDataMinRow(int row);
		bool IsColumnNumeric(int column);
		bool IsColumnDateTime(int column);
		bool IsColumnString(int column);
		bool IsColumnNumeric(int row, int column);
	}

	/// <summary>An effect applied to the scene or the finished image.</summary>
	public interface IEffect
	{
		void Apply(SceneGraph scene);
		void Apply(Bitmap chartImage);
	}

	/// <summary>An annotation drawn on the chart.</summary>
	public interface IAnnotation
	{
		void RenderAnnotation(SceneGraph scene, Primitive parent);
		void RenderAnnotation(SceneGraph scene, Point renderPoint);
	}

	/// <summary>Spacing between items and series of grouped columns or bars.</summary>
	public interface IGroupSpacing
	{
		int ItemSpacing { get; }
		int SeriesSpacing { get; }
	}

	/// <summary>An object drawn with a paint element.</summary>
	public interface IProvidePaintElement
	{
		PaintElement PE { get; }
	}

	/// <summary>Settings of the "others" slice that groups small values.</summary>
	public interface IOthersCategory
	{
		double OthersCategoryPercent { get; set; }
		string OthersCategoryText { get; set; }
	}

	/// <summary>Text drawn at an orientation.</summary>
	public interface ITextOrientation
	{
		TextOrientation Orientation { get; set; }
		int OrientationAngle { get; set; }
	}

	/// <summary>Text aligned in its box.</summary>
	public interface ITextAlignment
	{
		StringAlignment HorizontalAlign { get; set; }
		StringAlignment VerticalAlign { get; set; }
	}

	/// <summary>Provides the primitives drawn for the chart.</summary>
	public interface IProvidePrimitives
	{
		int Count { get; }
	}
}
