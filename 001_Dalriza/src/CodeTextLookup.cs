/// <summary>
/// Maps integer codes to display text: each method switches on exact code values and passes a fixed
/// encoded literal to StringDecoder.DecodeString, returning whatever that call produces. The two
/// lookups use separate code tables and share no state, so they can be called in any order. They
/// differ on unmatched codes: GetCodeText decodes a default literal, while GetDetailText returns
/// null.
/// </summary>
public class CodeTextLookup
{
    /// <summary>
    /// Only exact case values match, with no ranges or rounding, so a code such as 25 falls through
    /// to the default literal below.
    /// </summary>
    public static string GetCodeText(int on)
    {
        // The copy into a local does not change the result; the switch behaves the same as
        // switching on the parameter directly.
        int or = on;
        switch(or)
        {
            case 0:
                return StringDecoder.DecodeString("\n(50?9.)");
            case 20:
                return StringDecoder.DecodeString("\u000E;)1)");
            case 30:
                return StringDecoder.DecodeString("\b?)/6.\u001b(?;)");
            case 60:
                return StringDecoder.DecodeString("\r3)2\u00163).");
            case 111:
                return StringDecoder.DecodeString("\u001d5;6)");
            case 330:
                return StringDecoder.DecodeString("\u001954.;9.)");
            case 410:
                return StringDecoder.DecodeString("\u0008?)5/(9?)");
            case 440:
                return StringDecoder.DecodeString("\u000e37?\u00192;(.)");
            case 460:
                return StringDecoder.DecodeString("\u001c36?\u0015(=;43 ?(");
            case 470:
                return StringDecoder.DecodeString("\u00145.?)");
            case 500:
                return StringDecoder.DecodeString("\u0017?.(39)");
            case 540:
                return StringDecoder.DecodeString("\u000e;)1\u0019255)?(");
            case 550:
                return StringDecoder.DecodeString("\u0015/.634?");
        }
        // Any code without a case, including negatives, gets this decoded default rather than null
        // from this method itself.
        return StringDecoder.DecodeString("\u000f)34=\u001b923?,?");
    }

    /// <summary>
    /// The codes here are not the same table as GetCodeText: 20 maps to a different literal than in
    /// GetCodeText, and several codes, such as 80, 90 and 100, share one literal.
    /// </summary>
    public static string GetDetailText(int on)
    {
        int num;
        num = on;
        switch(num)
        {
            case 20:
                return StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001c5(7");
            case 30:
                return StringDecoder.DecodeString("\u001b**534.7?4.\u00134<5(7;.354\u001c5(7");
            case 40:
                return StringDecoder.DecodeString("\b?)/6.\u001b(?;)");
            case 50:
                return StringDecoder.DecodeString("\r3)2\u00163).");
            case 80:
                return StringDecoder.DecodeString("\u001d5;6)");
            case 90:
                return StringDecoder.DecodeString("\u001d5;6)");
            case 100:
                return StringDecoder.DecodeString("\u001d5;6)");
            case 110:
                return StringDecoder.DecodeString("\r3)2\u0018(;34).5(734=\r3 ;(>");
            case 120:
                return StringDecoder.DecodeString("\u000e;)1\u00134<5(7;.354\u001c5(7");
            case 130:
                return StringDecoder.DecodeString("\u001954.;9.)");
            case 140:
                return StringDecoder.DecodeString("\u001954.;9.)");
            case 150:
                return StringDecoder.DecodeString("\u0008?)5/(9?)");
            case 160:
                return StringDecoder.DecodeString("\n(50?9.\u00134<5(7;.354\u001c5(7");
            case 170:
                return StringDecoder.DecodeString("\u000e37?\u00192;(.)");
            case 180:
                return StringDecoder.DecodeString("\u000e37?\u00192;(.\u00134<5(7;.354\u001c5(7");
            case 190:
                return StringDecoder.DecodeString("\r??16#\n6;4434=\r3 ;(>");
            case 200:
                return StringDecoder.DecodeString("\u001e;36#\n6;4434=\r3 ;(>");
            case 210:
                return StringDecoder.DecodeString("\u001c36?\u0015(=;43 ?(");
            case 220:
                return StringDecoder.DecodeString("\u00145.?)");
            case 230:
                return StringDecoder.DecodeString("\n(50?9.\u000e;)1\u0019;*./(?\r3 ;(>");
            case 240:
                return StringDecoder.DecodeString("\u001d?..34=\t.;(.?>\r3 ;(>");
            case 250:
                return StringDecoder.DecodeString("\u0017?.(39\u00134<5(7;.354\u001c5(7");
        }
        // Unmatched codes such as 0 or 25 return null, so callers must check for null here, unlike
        // with GetCodeText.
        return null;
    }

    /// <summary>
    /// An instance holds no data; every other member is static.
    /// </summary>
    public CodeTextLookup()
    {
    }
}
