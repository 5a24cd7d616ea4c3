// Stand-in for the enumerations of TXTextControl (rich text control library, not in the tree): only the values this tree uses.
using System;

namespace TXTextControl
{
    /// <summary>Formats of text loaded from or saved to a string. The internal format is rich text carrying the links.</summary>
    public enum StringStreamType { PlainText, RichTextFormat, InternalUnicodeFormat }

    /// <summary>Formats of text loaded from a file.</summary>
    public enum StreamType { RichTextFormat }

    [Flags]
    public enum FindOptions { MatchCase = 1, NoMessageBox = 2 }

    public enum FontUnderlineStyle { None, Single }

    public enum BorderStyle { None, FixedSingle, Fixed3D }
}
