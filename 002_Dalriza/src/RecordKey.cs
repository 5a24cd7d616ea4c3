/*
 * Value-type key that pairs a nesting level with a key value, equal and hashed alike only when
 * both parts match.
 */
using System;

public struct RecordKey
{
	private int level;
	private object keyValue;

	public RecordKey(int level, object value)
	{
		this.level = level;
		keyValue = value;
	}
	
	public override bool Equals(object o)
	{
		if (o is RecordKey)
		{
			RecordKey other = (RecordKey)o;
			// A null value matches only null, so (2, null) equals (2, null) but not (3, null).
			return level == other.level && ((keyValue == null && other.keyValue == null) || (keyValue != null && keyValue.Equals(other.keyValue)));
		}
		else
		{
			// For any object that is not a RecordKey, ValueType.Equals returns false, since the
			// types differ.
			return base.Equals(o);
		}
	}

	public override int GetHashCode()
	{
		// Equal keys always give equal hashes; for example, level 2 with a null value hashes to 2.
		return level.GetHashCode() + (keyValue == null ? 0 : keyValue.GetHashCode());
	}

	public int GetLevel()
	{
		return level;
	}

	public void SetLevel(int value)
	{
		level = value;
	}

	public object GetValue()
	{
		return keyValue;
	}

	public void SetValue(object value)
	{
		keyValue = value;
	}
}
