using System.ComponentModel;

/// <summary>
/// The spring layout under the name the time chart windows use for their header rows.
/// </summary>
public class ControlDockManager : SpringLayoutManager
{
	public ControlDockManager(IContainer components) : base(components)
	{
	}

	/// <summary>
	/// The layout follows each resize of its container; with autoResize the controls are also
	/// laid out at once.
	/// </summary>
	public void SetAutoResize(bool autoResize)
	{
		if (autoResize)
			PerformLayout();
	}
}
