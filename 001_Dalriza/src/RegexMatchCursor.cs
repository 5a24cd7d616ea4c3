using System;
using System.Text.RegularExpressions;

public class RegexMatchCursor
{
    private string subject;
    private Regex pattern;
    private Match currentMatch;
    private string label;
    private string tag;
    private string category;
    /// <summary>
    /// Copied from the match in the constructor and kept apart from it afterwards, so AdjustOffset
    /// and the Index setter move this value without changing CurrentMatch.Index.
    /// </summary>
    private int index;
    private int length;
    private object payload;
    private object context;
    private object state;
    private string note;
    private string fieldName;

    /// <summary>
    /// Reads Index and Length from the match right away, so the match must not be null; Subject and
    /// the other fields stay null until they are set.
    /// </summary>
    public RegexMatchCursor(Regex on, Match or)
    {
        this.pattern = on;
        this.currentMatch = or;
        this.index = or.Index;
        this.length = or.Length;
    }

    /// <summary>
    /// Adds the signed shift to Index with no range check: Index 5 with a shift of 3 gives 8, and a
    /// shift of -7 gives -2. Length is left as it is.
    /// </summary>
    public virtual void AdjustOffset(int on)
    {
        this.Index = this.Index + on;
    }

    public string Subject
    {
        get { return this.subject; }
        set { this.subject = value; }
    }

    public Regex Pattern
    {
        get { return this.pattern; }
        set { this.pattern = value; }
    }

    public Match CurrentMatch
    {
        get { return this.currentMatch; }
        set { this.currentMatch = value; }
    }

    /// <summary>
    /// Reads the text from the stored Match rather than from Index and Length, so it does not
    /// follow AdjustOffset, and it throws if CurrentMatch was set to null.
    /// </summary>
    public string MatchValue
    {
        get { return this.currentMatch.Value; }
    }

    public string Label
    {
        get { return this.label; }
        set { this.label = value; }
    }

    public string Tag
    {
        get { return this.tag; }
        set { this.tag = value; }
    }

    public string Category
    {
        get { return this.category; }
        set { this.category = value; }
    }

    public int Index
    {
        get { return this.index; }
        set { this.index = value; }
    }

    public int Length
    {
        get { return this.length; }
        set { this.length = value; }
    }

    public object Payload
    {
        get { return this.payload; }
        set { this.payload = value; }
    }

    public object Context
    {
        get { return this.context; }
        set { this.context = value; }
    }

    public object State
    {
        get { return this.state; }
        set { this.state = value; }
    }

    /// <summary>The name of the field the match was found in.</summary>
    public string FieldName
    {
        get { return this.fieldName; }
        set { this.fieldName = value; }
    }

    public string Note
    {
        get { return this.note; }
        set { this.note = value; }
    }
}
