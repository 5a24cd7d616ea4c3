using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace Dalriza.Tests
{
    // The dock manager: panes dock at the side asked for, hiding / unpinning / floating move them,
    // and the licence check in its constructor refuses without a saved key.
    [Collection("LicenseManager.CurrentContext")]
    public class DockManagerTests
    {
        // A licence context of the test's own that holds a saved key for the dock manager.
        class KeyedContext : LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == typeof(UltraDockManager) ? "test-key" : null;
            }
        }

        static UltraDockManager LicensedManager()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                return new UltraDockManager();
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        // A shown host form with a manager and one control docked at the given side.
        static DockableControlPane Dock(DockedLocation location, out Form form, out UltraDockManager manager)
        {
            form = new Form { ClientSize = new System.Drawing.Size(600, 400) };
            form.Controls.Add(new TextBox { Name = "content", Dock = DockStyle.Fill, Multiline = true });
            manager = LicensedManager();
            manager.HostControl = form;
            form.Show();
            var tree = new TreeView { Name = "tree" };
            DockAreaPane area = manager.DockControls(new Control[] { tree }, location, ChildPaneStyle.HorizontalSplit);
            area.Size = new System.Drawing.Size(150, 150);
            form.PerformLayout();
            return manager.PaneFromControl(tree);
        }

        [Fact]
        public void DockedControlPaneSitsAtTheSideAskedFor()
        {
            var pane = Dock(DockedLocation.DockedRight, out Form form, out UltraDockManager manager);
            using (form)
            {
                WindowDockingArea area = pane.DockAreaPane.Container;
                Assert.Same(form, area.Parent);
                Assert.Equal(DockStyle.Right, area.Dock);
                Assert.True(area.Left >= form.Controls["content"].Right && area.Left > form.ClientSize.Width / 2);
                Assert.Same(area, pane.Control.Parent.Parent);
                Assert.True(pane.Control.Visible);
            }
        }

        [Fact]
        public void ClosingAPaneTakesItOffTheFormAndRaisesPaneHidden()
        {
            var pane = Dock(DockedLocation.DockedLeft, out Form form, out UltraDockManager manager);
            using (form)
            {
                DockableControlPane hidden = null;
                manager.PaneHidden += (s, e) => hidden = e.Pane;

                pane.Close();

                Assert.False(pane.Control.Visible);
                Assert.False(pane.DockAreaPane.Container.Visible);
                Assert.Same(pane, hidden);
                Assert.False(hidden.IsVisible);
                Assert.True(hidden.Pinned);

                pane.Show();
                Assert.True(pane.Control.Visible);
            }
        }

        [Fact]
        public void UnpinningMovesThePaneBehindATabAndPinningBringsItBack()
        {
            var pane = Dock(DockedLocation.DockedTop, out Form form, out UltraDockManager manager);
            using (form)
            {
                WindowDockingArea area = pane.DockAreaPane.Container;

                pane.Unpin();
                Assert.IsType<AutoHideControl>(pane.Container.Parent);
                Assert.False(area.Visible);

                pane.Pin();
                Assert.Same(area, pane.Container.Parent);
                Assert.True(area.Visible);
            }
        }

        [Fact]
        public void FloatingMovesThePaneIntoAFloatingWindowAndDockingReturnsIt()
        {
            var pane = Dock(DockedLocation.DockedBottom, out Form form, out UltraDockManager manager);
            using (form)
            {
                pane.Float();
                Assert.Equal(DockedState.Floating, pane.DockedState);
                Assert.IsAssignableFrom<FloatingWindowContainer>(pane.DockAreaPane.Container.Parent);

                pane.Dock(true);
                Assert.Equal(DockedState.Docked, pane.DockedState);
                Assert.Same(form, pane.DockAreaPane.Container.Parent);
                Assert.Equal(DockStyle.Bottom, pane.DockAreaPane.Container.Dock);
            }
        }

        [Fact]
        public void DockingAFloatingAreaKeepsTheOrderOfItsPanes()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(600, 400) })
            {
                UltraDockManager manager = LicensedManager();
                manager.HostControl = form;
                form.Show();
                var controls = new Control[] { new TreeView { Name = "a" }, new TreeView { Name = "b" }, new TreeView { Name = "c" } };
                DockAreaPane floating = manager.DockControls(controls, DockedLocation.Floating, ChildPaneStyle.HorizontalSplit);

                floating.Dock(false);

                DockAreaPane docked = manager.PaneFromControl(controls[0]).DockAreaPane;
                Assert.Equal(DockedState.Docked, docked.DockedState);
                for (int i = 0; i < controls.Length; i++)
                    Assert.Same(manager.PaneFromControl(controls[i]), docked.Panes[i]);
            }
        }

        [Fact]
        public void ClosingTheActivePaneActivatesItsNeighbourInTheSameGroup()
        {
            var pane = Dock(DockedLocation.DockedLeft, out Form form, out UltraDockManager manager);
            using (form)
            {
                DockAreaPane area = pane.DockAreaPane;
                var group = new DockableGroupPane();
                area.Panes.Insert(group, 0);
                var neighbour = new DockableControlPane(new TextBox { Name = "neighbour" });
                group.Panes.Add(pane);
                group.Panes.Add(neighbour);
                var other = new DockableControlPane(new TextBox { Name = "other" });
                area.Panes.Add(other);
                form.PerformLayout();

                pane.Activate();
                Assert.Same(pane, manager.ActivePane);
                pane.Close();

                Assert.True(neighbour.IsActive);
                Assert.False(other.IsActive);
            }
        }

        [Fact]
        public void NegativeGrabHandleExtentIsRefused()
        {
            UltraDockManager manager = LicensedManager();
            Assert.Throws<ArgumentOutOfRangeException>(() => manager.VerticalCaptionGrabHandleHeight = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => manager.HorizontalCaptionGrabHandleWidth = -1);
            Assert.Equal(0, manager.VerticalCaptionGrabHandleHeight);
            Assert.Equal(0, manager.HorizontalCaptionGrabHandleWidth);
        }

        [Fact]
        public void LicenceCheckRefusesWithoutASavedKey()
        {
            Assert.Throws<LicenseException>(() => new UltraDockManager());
        }
    }
}
