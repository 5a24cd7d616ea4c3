public partial class DefaultColumnSet : ColumnDefaults
{
	/// <summary>
	/// Passes null to the base, then copies the seven static ColumnDefaults values into this
	/// instance's column fields.
	/// </summary>
	public DefaultColumnSet() : base(null)
	{
		defaultColumn = ColumnDefaults.DefaultColumn;
		column1 = ColumnDefaults.Column1;
		column2 = ColumnDefaults.Column2;
		column3 = ColumnDefaults.Column3;
		column4 = ColumnDefaults.Column4;
		column5 = ColumnDefaults.Column5;
		column6 = ColumnDefaults.Column6;
	}
}
