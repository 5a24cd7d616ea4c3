using System;

/// <summary>
/// Services used by the program's dialogs and editors.
/// </summary>
public static class DialogService
{
    /// <summary>
    /// Conversions for the format values of the text editors.
    /// </summary>
    public static class ColorLookup
    {
        /// <summary>Converts a font size in points to the whole-point size the text editors take.</summary>
        public static int ConvertFrom(float size)
        {
            return (int)Math.Round(size);
        }
    }
}
