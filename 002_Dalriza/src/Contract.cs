/*
 * Provides static contract checks that callers place in their own code. The argument checks build
 * a message and hand an ArgumentException or ArgumentNullException to FailureHandler.Fail. The
 * precondition, postcondition, invariant and verification overloads choose their path from the
 * shared BuildConfigNotDebug flag: while it is false, a failed condition goes to
 * FailureHandler.Fail wrapped in a rule exception. Once IsDisabled sets the flag, each of these
 * checks calls Trace.Assert instead, guarded by the shared StillInAssert flag so that a check
 * reached again while an assertion is still running is skipped. Every check carries Conditional
 * attributes, so a call is compiled into a caller only when that caller defines one of the listed
 * symbols.
 */
using System;
using System.Diagnostics;


/// <summary>
/// Contract checking support: argument checks, preconditions, postconditions,
///     invariants and verifications.
/// <para>
/// The checks are compiled in only when the matching switches TELNOLIX_CHECK_ALL,
///     TELNOLIX_CHECK_ARGUMENTS, TELNOLIX_CHECK_INVARIANT, TELNOLIX_CHECK_POSTCONDITION,
///     TELNOLIX_CHECK_PRECONDITION or TELNOLIX_CHECK_VERIFY are defined. A failed check is
///     reported through the failure handler; when reporting is disabled the checks
///     fall back to Trace.Assert.
/// </para>
/// </summary>
public sealed class Contract
{
    /// <summary>
    /// When set, failed checks are not reported but passed to Trace.Assert.
    /// </summary>
    static private bool		BuildConfigNotDebug;
    /// <summary>
    /// We don't allow looping from the AssertDialog to the AssertDialog.
    /// </summary>
    static private bool		StillInAssert;
    /// <summary>
    /// STATIC Constructor... sets the initial mode.
    /// </summary>
    static Contract()
    {
        // Reporting through FailureHandler is the starting mode; only the IsDisabled setter
        // changes it.
        BuildConfigNotDebug = false;
        // No Trace.Assert call is running when the class is first used.
        StillInAssert = false;
    }

    /// <summary>
    /// Private, so no instance can be made; every member is static.
    /// </summary>
    private Contract()
    {
    }

    /// <summary>
    /// Compiled into a caller only when it defines TELNOLIX_CHECK_ALL or TELNOLIX_CHECK_ARGUMENTS.
    /// Unlike the rule checks further down, the argument checks never read IsDisabled, so they
    /// report through FailureHandler in both modes. DebuggerStepThrough keeps the debugger from
    /// stepping into them.
    /// </summary>
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    [ConditionalAttribute("TELNOLIX_CHECK_ARGUMENTS")]
    [System.Diagnostics.DebuggerStepThrough]
    public static void CheckArgumentFormat(bool condition, string controlName, 
        Object receivedValue, string message)
    {
        // A passing condition returns at once, so the message is formatted only on failure.
        if(!condition)
        {
            // The message joins the control name (empty when null), the received value's ToString
            // or a fixed StringDecoder text when the value is null, and the caller's message; e.g.
            // "Width", -3 and "must be positive" give "Argument Width : -3 : must be positive".
            string exceptionMessage = String.Format("Argument {0} : {1} : {2}", 
                (controlName==null ? "" : controlName),
                (receivedValue==null ? StringDecoder.DecodeString("4/66") : receivedValue.ToString()),
                message);

            // The ArgumentException itself holds only FailureHandler.ExceptionSource; the
            // formatted detail is passed to Fail separately, together with the code -1 that every
            // check in this class uses.
            FailureHandler.Fail(-1, 
                new ArgumentException(FailureHandler.ExceptionSource), exceptionMessage);
        }
    }
    /// <summary>
    /// Same check as CheckArgumentFormat but without the caller's extra text.
    /// </summary>
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    [ConditionalAttribute("TELNOLIX_CHECK_ARGUMENTS")]
    [System.Diagnostics.DebuggerStepThrough]
    public static void CheckArgument(bool condition, string controlName, 
        Object receivedValue)
    {
        if(!condition)
        {
            // With a null control name and the value 7 the result is "Argument  : 7", the empty
            // name leaving two spaces.
            string exceptionMessage = String.Format("Argument {0} : {1}", 
                (controlName==null ? "" : controlName),
                (receivedValue==null ? StringDecoder.DecodeString("4/66") : receivedValue.ToString()));

             FailureHandler.Fail(-1, 
                new ArgumentException(FailureHandler.ExceptionSource), exceptionMessage);
       }
    }
    /// <summary>
    /// Appends the caller's message to the control name, e.g. "Owner : needs a parent", where
    /// CheckNotNull uses a fixed sentence.
    /// </summary>
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    [ConditionalAttribute("TELNOLIX_CHECK_ARGUMENTS")]
    [System.Diagnostics.DebuggerStepThrough]
    public static void CheckNotNullFormat(string controlName, 
        Object receivedValue, string message)
    {
        // Only a null reference fails; an empty string or a zero value passes.
        if(null==receivedValue)
        {
            string exceptionMessage = String.Format("{0} : {1}", 
                (controlName==null ? "" : controlName), message);

            // Uses ArgumentNullException, so a failure here carries a different exception type
            // than the two argument checks above.
            FailureHandler.Fail(-1, 
                new ArgumentNullException(FailureHandler.ExceptionSource), exceptionMessage);
        }
    }
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    [ConditionalAttribute("TELNOLIX_CHECK_ARGUMENTS")]
    [System.Diagnostics.DebuggerStepThrough]
    public static void CheckNotNull(string controlName, Object receivedValue)
    {
        if(null==receivedValue)
        {
           // A null control name yields "Argument  is NULL!".
           string exceptionMessage = String.Format("Argument {0} is NULL!", 
                (controlName==null ? "" : controlName));

            FailureHandler.Fail(-1, 
                new ArgumentNullException(FailureHandler.ExceptionSource), exceptionMessage);
        }
    }

    /// <summary>
    /// Precondition check; compiled in only when one of its switches is defined.
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="message"></param>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_PRECONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_POSTCONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Precondition(bool condition, string message)
    {
        // Every rule check below has this two-branch shape: while AssertOn is true a false
        // condition goes to FailureHandler, otherwise the condition is handed to Trace.Assert.
        if(AssertOn) 
        {
            // In reporting mode a passing condition does nothing.
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRulePre(FailureHandler.ExceptionSource), message);
            }
        } 
        else if(!StillInAssert) 
        {
            // Set before the assert, so any check reached again while Trace.Assert is still
            // running sees the flag and is skipped instead of asserting again.
            StillInAssert = true;
            try
            {
                // Trace.Assert acts only when the condition is false, so a passing check costs
                // just this call.
                Trace.Assert(condition, "EWS.Diag.Assert: "+message);
            }
            finally
            {
                // Cleared in finally, so an exception thrown while asserting does not leave every
                // later check in this mode skipped.
                StillInAssert = false;
            }
        }
    }
    /// <summary>
    /// Keeps the inner exception on the TELNOLIXRulePre it builds. The switches include INVARIANT
    /// and POSTCONDITION, so defining either of those also keeps preconditions compiled in.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_PRECONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_POSTCONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Precondition(bool condition, string message, System.Exception inner)
    {
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRulePre(FailureHandler.ExceptionSource, inner), message);
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, "EWS.Diag.Assert: "+message);
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
        
    /// <summary>
    /// Without a message, FailureHandler receives an empty string and the assert shows only its
    /// prefix.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_PRECONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_POSTCONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
     static public void Precondition(bool condition)
    {
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRulePre(FailureHandler.ExceptionSource), "");
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, "EWS.Diag.Assert: ");
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    /// <summary>
    /// Postcondition check; compiled in only when one of its switches is defined.
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="message"></param>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_POSTCONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Postcondition(bool condition, string message)
    {
        // Postconditions compile in with POSTCONDITION, INVARIANT or ALL, but not with
        // PRECONDITION alone; failures are wrapped in TELNOLIXRulePost.
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRulePost(FailureHandler.ExceptionSource), message);
            }
        } 
        else if(!StillInAssert) 
        {
            // Shares the StillInAssert guard with every other rule check, so an assert in progress
            // from any of them suppresses this one too.
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, "EWS.Diag.Assert: "+message);
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    /// <summary>
    /// Overload that keeps the inner exception on the TELNOLIXRulePost.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_POSTCONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Postcondition(bool condition, string message, System.Exception inner)
    {
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRulePost(FailureHandler.ExceptionSource, inner), message);
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, "EWS.Diag.Assert: "+message);
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
       
    /// <summary>
    /// Overload without a message; reporting mode passes an empty string.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_POSTCONDITION")]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
     static public void Postcondition(bool condition)
    {
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRulePost(FailureHandler.ExceptionSource), "");
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, "EWS.Diag.Assert: ");
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    /// <summary>
    /// Invariant check; compiled in only when one of its switches is defined.
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="message"></param>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Invariant(bool condition, string message)
    {
        // Invariants compile in only with INVARIANT or ALL and are wrapped in TELNOLIXRuleInv.
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRuleInv(FailureHandler.ExceptionSource), message);
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, "EWS.Diag.Assert: "+message);
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Invariant(bool condition, string message, System.Exception inner)
    {
        // Overload that keeps the inner exception on the TELNOLIXRuleInv.
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRuleInv(FailureHandler.ExceptionSource, inner), message);
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, "EWS.Diag.Assert: "+message);
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_INVARIANT")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Invariant(bool condition)
    {
        // Overload without a message; reporting mode passes an empty string.
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRuleInv(FailureHandler.ExceptionSource), "");
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, "EWS.Diag.Assert: ");
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    /// <summary>
    /// Verification check; compiled in only when one of its switches is defined.
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="message"></param>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_VERIFY")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Verify(bool condition, string message)
    {
        // Verify has its own switch, TELNOLIX_CHECK_VERIFY, apart from the three rule switches;
        // failures are wrapped in TELNOLIXRuleVer.
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRuleVer(FailureHandler.ExceptionSource), message);
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                // In assert mode the prefix comes from StringDecoder, not from the literal prefix
                // that the other rule checks use.
                Trace.Assert(condition, StringDecoder.DecodeString("\u001B))?(.354`z")+message);
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_VERIFY")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Verify(bool condition, string message, System.Exception inner)
    {
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRuleVer(FailureHandler.ExceptionSource, inner), message);
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, StringDecoder.DecodeString("\u001B))?(.354`z")+message);
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_VERIFY")]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Verify(bool condition)
    {
        if(AssertOn) 
        {
            if(!condition) 
            {
                // With no message, reporting mode passes a fixed literal, while the assert branch
                // below uses a StringDecoder text.
                FailureHandler.Fail(-1, 
                    new TELNOLIXRuleVer(FailureHandler.ExceptionSource), 
                            "TELNOLIXDebug: Check(condition)");
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, StringDecoder.DecodeString("\u001B))?(.354z<;36?>t"));
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    /// <summary>
    /// Verification check compiled in only with the TELNOLIX_CHECK_ALL switch.
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="message"></param>
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Verify2(bool condition, string message)
    {
        // Verify2 compiles in only with TELNOLIX_CHECK_ALL, so defining TELNOLIX_CHECK_VERIFY
        // alone keeps Verify calls and drops these.
        if(AssertOn) 
        {
            if(!condition) 
            {
                FailureHandler.Fail(-1, 
                    new TELNOLIXRuleVer(FailureHandler.ExceptionSource), message);
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                // Unlike the other checks, the message reaches Trace.Assert with no prefix.
                Trace.Assert(condition, message);
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThrough]
    [ConditionalAttribute("TELNOLIX_CHECK_ALL")]
    static public void Verify2(bool condition)
    {
        if(AssertOn) 
        {
            if(!condition) 
            {
                // Here both branches use the same StringDecoder text.
                FailureHandler.Fail(-1, 
                    new TELNOLIXRuleVer(FailureHandler.ExceptionSource), 
                        StringDecoder.DecodeString("\u001B))?(.354z<;36?>t"));
            }
        } 
        else if(!StillInAssert) 
        {
            StillInAssert = true;
            try
            {
                Trace.Assert(condition, StringDecoder.DecodeString("\u001B))?(.354z<;36?>t"));
            }
            finally
            {
                StillInAssert = false;
            }
        }
    }
    /// <summary>
    /// Read-Write property to switch off the reporting of failed checks.
    /// </summary>
    static public bool IsDisabled
    { 
        get 
        {
            // True means failed rule checks go to Trace.Assert instead of FailureHandler; the
            // argument checks are not affected.
            return BuildConfigNotDebug;
        }
        set 
        {
            // Each check reads the flag on every call, so a change applies from the next check
            // onward.
            BuildConfigNotDebug = value;
        }
    }
    /// <summary>
    /// True while failed checks are reported.
    /// </summary>
    static private bool AssertOn
    { 
        get 
        {
            // Inverts the stored flag, so the default of false gives reporting mode.
            return !BuildConfigNotDebug;
        }
    }
}
