using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	public abstract class DockablePaneBase : SubObjectBase { }
	public class DockableControlPane : DockablePaneBase { }
	public class DockableGroupPane : DockablePaneBase { }
	public class DockAreaPane : DockableGroupPane { }
	public class GroupSettings : PaneSettings { }
	public class DockablePanesCollection : SubObjectBase { }
	public class DockableControlPanesCollection : SubObjectBase { }
	public class DockAreasCollection : SubObjectBase { }
	public abstract class DockControlBase : ContainerControl { }
	public class WindowDockingArea : DockControlBase { }
	public class DockableWindow : DockControlBase { }
	public class UnpinnedTabArea : Control { }
	public class AutoHideControl : Control { }
	public abstract class MdiChildFormBase : Form { }
	internal class MdiChildForm : MdiChildFormBase { }
	internal class DragManager { }
	internal class DockingAreaManager { }
	internal static class NativeWindowMethods { }
	internal static class Utilities { }
	internal class TabManagerBase { }
	[Serializable] internal class UnpinnedTabAreaInfo { }
	internal class PaneUIElement : UIElement { public PaneUIElement(UIElement p) : base(p) {} }
	internal class PaneCaptionUIElement : UIElement { public PaneCaptionUIElement(UIElement p) : base(p) {} }
	internal interface INavigatorListHost { }
	internal class NavigatorForm : Form { }
	internal class NavigatorListMetrics { }
	internal class NavigatorListUIElement : ControlUIElementBase { public NavigatorListUIElement(Control c, IComponent o) : base(c, o) {} }
	internal class NavigatorListColumnUIElement : UIElement { public NavigatorListColumnUIElement(UIElement p) : base(p) {} }
	internal class NavigatorListScrollButtonUIElement : UIElement { public NavigatorListScrollButtonUIElement(UIElement p) : base(p) {} }
}
namespace Infragistics.Win.UltraWinDock.Serialization
{
	internal class Binder : System.Runtime.Serialization.SerializationBinder { public override Type BindToType(string a, string t) { return null; } }
}
namespace Infragistics.Win.UltraWinDock.Design
{
	public class UltraDockManagerDesigner : System.ComponentModel.Design.ComponentDesigner { }
	public class DockablePanesPropertyPage { }
	public class ControlPanePropertyTab : System.Windows.Forms.Design.PropertyTab { public override string TabName => ""; public override PropertyDescriptorCollection GetProperties(object c, Attribute[] a) => null; }
	public class DockManagerSerializer : System.ComponentModel.Design.Serialization.CodeDomSerializer { }
	public class DockableControlDesignerBase : System.Windows.Forms.Design.ControlDesigner { }
}
