using System;
using System.Text;
using Dalriza.Achieve.CRM;

/// <summary>The fields of an address: its id, its contact, its kind and name and the parts of the address.</summary>
public partial class AddressRecord
{
	/// <summary>The contact the record belongs to.</summary>
	public virtual Guid ContactId
	{
		get
		{
			object dbValue = this[StringDecoder.DecodeString("\u001954.;9.\u0013>")];
			return dbValue is Guid ? (Guid)dbValue : Guid.Empty;
		}
		set { this[StringDecoder.DecodeString("\u001954.;9.\u0013>")] = value; }
	}

	[FieldMapping("AddressId")]
	public virtual Guid AddressId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001B>>(?))\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001B>>(?))\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Type")]
	public virtual AddressType Type
	{
		get { object o = this[StringDecoder.DecodeString("\u000E#*?")]; return o is int ? (AddressType)(int)o : default(AddressType); }
		set { this[StringDecoder.DecodeString("\u000E#*?")] = (int)value; }
	}

	public virtual string Name
	{
		get { return this["Name"] as string ?? string.Empty; }
		set { this["Name"] = value; }
	}

	public virtual string Street
	{
		get { return this["Street"] as string ?? string.Empty; }
		set { this["Street"] = value; }
	}

	public virtual string City
	{
		get { return this["City"] as string ?? string.Empty; }
		set { this["City"] = value; }
	}

	public virtual string State
	{
		get { return this["State"] as string ?? string.Empty; }
		set { this["State"] = value; }
	}

	public virtual string PostalCode
	{
		get { return this["PostalCode"] as string ?? string.Empty; }
		set { this["PostalCode"] = value; }
	}

	public virtual string Country
	{
		get { return this["Country"] as string ?? string.Empty; }
		set { this["Country"] = value; }
	}

	/// <summary>The address as text: the street, then city, state and postal code, then the country, one line each (empty parts left out).</summary>
	public virtual string FormatAddress()
	{
		StringBuilder text = new StringBuilder();
		AppendLine(text, Street);
		AppendLine(text, string.Join(" ", Array.FindAll(new string[] { City, State, PostalCode }, part => part.Length > 0)));
		AppendLine(text, Country);
		return text.ToString();
	}

	/// <summary>The address on one line: the street, city, state, postal code and country (empty parts left out), separated by commas.</summary>
	public virtual string ShortAddress
	{
		get { return FormatAddress().Replace(System.Environment.NewLine, ", "); }
	}

	private static void AppendLine(StringBuilder text, string line)
	{
		if (line.Length == 0)
			return;
		if (text.Length > 0)
			text.Append(System.Environment.NewLine);
		text.Append(line);
	}
}
