// Stand-in for Infragistics.Win.UltraWinTabbedMdi (vendor control library, not in the tree): UltraTabbedMdiManager and the
// tab types that the program's serialization binder names, with only the members this tree calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class UltraTabbedMdiManager : Component
    {
        /// <summary>The MDI form whose child windows the manager shows as tabs.</summary>
        public Form MdiParent { get; set; }

        /// <summary>True when the active child window fills the MDI area.</summary>
        public bool IsActiveTabGroupMaximized
        {
            get
            {
                Form child = MdiParent != null ? MdiParent.ActiveMdiChild : null;
                return child != null && child.WindowState == FormWindowState.Maximized;
            }
        }
    }

    public class MdiTab { }

    public class MdiTabsCollection { }

    public class MdiTabGroup { }

    public class MdiTabGroupsCollection { }

    public class MdiTabSettings { }

    public class MdiTabGroupSettings { }
}

namespace Infragistics.Win.UltraWinTabbedMdi.Serialization
{
    /// <summary>Resolves the types named in a saved tab layout.</summary>
    public class Binder : System.Runtime.Serialization.SerializationBinder
    {
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            System.Type type = System.Type.GetType(typeName + ", " + assemblyName, false);
            return type ?? System.Type.GetType(typeName, false);
        }
    }
}
