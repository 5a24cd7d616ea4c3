/// <summary>The designer part of the time chart area form's tab.</summary>
public partial class ChartTabContent
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.Size = new System.Drawing.Size(640, 396);
	}
}
