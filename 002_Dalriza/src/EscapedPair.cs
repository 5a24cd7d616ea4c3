/*
 * Holds a name with its values, and unescapes lines in which a decoded marker is doubled as
 * escape.
 */
using System;

public struct EscapedPair
{
	private string _Name;
	private string [] _Values;

	public EscapedPair(string name, string [] values)
	{
		_Name=name;
		_Values=values;
	}
	public string Name
	{
		get{return _Name;}
		set{_Name=value;}
	}
	public string [] Values
	{
		get{return _Values;}
		set{_Values=value;}
	}
	/// <summary>
	/// Doubled markers become single first; then, if the text starts or ends with the marker, its
	/// first or last character is removed.
	/// </summary>
	public static string UnescapeMarkers(string line)
	{
		string cleansed=line.Replace(StringDecoder.DecodeString("xx"),StringDecoder.DecodeString("x"));
		if(cleansed.StartsWith(StringDecoder.DecodeString("x")))
			cleansed=cleansed.Remove(0,1);
		if(cleansed.EndsWith(StringDecoder.DecodeString("x")))
			cleansed=cleansed.Remove(cleansed.Length -1,1);
		return cleansed;
	}

}
