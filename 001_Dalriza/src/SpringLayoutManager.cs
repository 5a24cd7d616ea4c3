using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Common.Layout;

/// <summary>
/// The spring layout (Dalriza.Common.Layout.SpringerLayout) under the name most screens use,
/// with the other names under which they call its container, orientation and header settings.
/// </summary>
public class SpringLayoutManager : SpringerLayout
{
	public SpringLayoutManager()
	{
	}

	public SpringLayoutManager(IContainer components) : base(components)
	{
	}

	// The container whose client area the controls share.
	public void Attach(Control container) { SetContainer(container); }
	public void AddContainer(Control container) { SetContainer(container); }
	public void AddControlRange(Control container) { SetContainer(container); }
	public void SetPadding(Control container) { SetContainer(container); }
	public void SetControl(Control container) { SetContainer(container); }
	public void BindControl(Control container) { SetContainer(container); }
	public void SetControlWidth(Control container) { SetContainer(container); }
	public Control ContainerControl { get { return Container; } set { SetContainer(value); } }
	public Control HostControl { get { return Container; } set { SetContainer(value); } }

	// Side by side or one below the other.
	public SpringerOrientation GroupOrientation { get { return Orientation; } set { Orientation = value; } }
	public SpringerOrientation ContainerOrientation { get { return Orientation; } set { Orientation = value; } }
	public SpringerOrientation ControlSpringerOrientation { get { return Orientation; } set { Orientation = value; } }

	// A control placed first at its own size.
	public void SetLeadingControl(Control control) { SetHeaderPanel(control); }

	public void AddFillControl(Control control) { AddControl(control, 1d); }
}

/// <summary>The spring layout under the name a few pages use.</summary>
public class SpringLayout : SpringLayoutManager
{
	public SpringLayout()
	{
	}

	public SpringLayout(IContainer components) : base(components)
	{
	}
}
