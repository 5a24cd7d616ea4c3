/*
 * Maps each line's leading indent width to a nesting depth. It does this by keeping a stack of the
 * distinct widths it has seen. The constructor stores either the whole text as one line or, in
 * multiline mode, splits it on carriage returns after a replacement. Two regular expressions are
 * built lazily and shared by all instances.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

public class IndentTracker
{
	private string[] lines;

	private int lineIndex = 0;

	private bool multiline = false;

	private int currentIndent = -1;

	private Stack indentStack = new Stack();

	private static Regex firstExpression = null;

	private static Regex secondExpression = null;

	public IndentTracker(string text, bool multiline)
	{
		this.multiline = multiline;
		if (!multiline)
		{
			string[] array = new string[1];
			array[0] = text;
			lines = array;
		}
		else
		{
			this.lines = text.Replace(SyncItemRecord.a, StringDecoder.DecodeString("W")).Split('\r');
		}
	}

	private static Regex FirstExpression
	{
		get
		{
			// Built on first access and cached in the static field, so every instance shares one
			// Regex.
			if (firstExpression == null)
			{
				firstExpression = new Regex(StringDecoder.DecodeString(""));
			}
			return firstExpression;
		}
	}

	private static Regex SecondExpression
	{
		get
		{
			if (secondExpression == null)
			{
				secondExpression = new Regex(StringDecoder.DecodeString(""));
			}
			return secondExpression;
		}
	}

	/// <summary>
	/// Returns the depth of the indent, counted from zero. Wider indents push a new level, and
	/// narrower ones pop until a matching or smaller width is found. Example: 4 gives 0 and 8 gives
	/// 1; then 6 pops 8, finds 4 &lt; 6, pushes 6 and gives 1; then 2 pops both and pushes 2,
	/// giving 0.
	/// </summary>
	protected int TrackIndent(int indent)
	{
		if (this.currentIndent < 0)
		{
			this.currentIndent = indent;
			this.indentStack.Push(indent);
			return 0;
		}
		if (indent > this.currentIndent)
		{
			this.currentIndent = indent;
			this.indentStack.Push(this.currentIndent);
			return this.indentStack.Count - 1;
		}
		if (indent != this.currentIndent)
		{
			while (this.indentStack.Count > 0)
			{
				int top = (int)this.indentStack.Peek();
				if (indent == top)
				{
					this.currentIndent = indent;
					return this.indentStack.Count - 1;
				}
				if (indent > top)
				{
					this.indentStack.Push(indent);
					this.currentIndent = indent;
					return this.indentStack.Count - 1;
				}
				this.indentStack.Pop();
			}
			// The stack was emptied, so the new width becomes the only level.
			this.currentIndent = indent;
			this.indentStack.Push(indent);
			return this.indentStack.Count - 1;
		}
		return this.indentStack.Count - 1;
	}
}
