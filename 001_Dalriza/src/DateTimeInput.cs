using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Windows.Forms;

/// <summary>
/// The program's date field on the information forms: a date box that can be left empty, showing
/// NullText then.
/// </summary>
public class DateTimeInput : CtlDateBox, ISupportInitialize
{
	private string nullText = string.Empty;
	private bool trackChanges = true;

	public DateTimeInput()
	{
		Nullable = true;
		Format = DateTimePickerFormat.Short;
	}

	/// <summary>The text shown while no date is set.</summary>
	public string NullText
	{
		get { return nullText; }
		set
		{
			nullText = value ?? string.Empty;
			ShowNullText();
		}
	}

	/// <summary>Whether a change of the date counts as a change of the record shown.</summary>
	public bool TrackChanges
	{
		get { return trackChanges; }
		set { trackChanges = value; }
	}

	public bool AutoUpdate { get; set; }

	public bool Allow2ndPickOnEdit { get; set; }

	/// <summary>Shows the date, or NullText when there is none.</summary>
	public new void SetDate(DateTime date, bool hasDate)
	{
		base.SetDate(date, hasDate);
		ShowNullText();
	}

	protected override void OnValueChanged(EventArgs e)
	{
		ShowNullText();
		base.OnValueChanged(e);
	}

	private void ShowNullText()
	{
		if (HasDate || nullText.Length == 0)
		{
			Format = DateTimePickerFormat.Short;
		}
		else
		{
			Format = DateTimePickerFormat.Custom;
			CustomFormat = "'" + nullText.Replace("'", "''") + "'";
		}
	}

	void ISupportInitialize.BeginInit()
	{
	}

	void ISupportInitialize.EndInit()
	{
	}
}
