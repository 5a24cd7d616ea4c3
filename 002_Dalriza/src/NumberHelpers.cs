using System;
using System.Globalization;

/// <summary>Converts between basis points (hundredths of a percent, 10000 = 100%) and ratios.</summary>
public class BasisPointConverter
{
	public static double BasisPointsToRatio(int basisPoints)
	{
		return basisPoints / 10000.0;
	}

	/// <summary>The ratio in whole basis points, rounded to the nearest.</summary>
	public static int RatioToBasisPoints(double ratio)
	{
		return (int)Math.Round(ratio * 10000.0, MidpointRounding.AwayFromZero);
	}
}

/// <summary>Number formatting that does not depend on the user's culture.</summary>
public class NumberFormatter
{
	/// <summary>The number with at most the given count of decimals, trailing zeros left off.</summary>
	public static string FormatFraction(double value, int precision)
	{
		string format = precision > 0 ? "0." + new string('#', precision) : "0";
		return value.ToString(format, CultureInfo.InvariantCulture);
	}
}
