using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Xunit;

namespace Dalriza.Tests
{
    // The explorer bar's key action mapping rule (the part 005, run by examples/ExplorerBarExample).
    public class ExplorerBarTests
    {
        // Exposes the key route (OnKeyDown) of the control.
        class KeyedExplorerBar : UltraExplorerBar
        {
            public void Press(Keys keyData) { OnKeyDown(new KeyEventArgs(keyData)); }
        }

        static KeyedExplorerBar BarWithTwoGroups()
        {
            var bar = new KeyedExplorerBar();
            for (int g = 1; g <= 2; g++)
            {
                var group = new UltraExplorerBarGroup("Group " + g);
                group.Items.Add(new UltraExplorerBarItem("Item " + g + ".1") { IsStateButton = true });
                group.Items.Add(new UltraExplorerBarItem("Item " + g + ".2") { IsStateButton = true });
                bar.Groups.Add(group);
            }
            return bar;
        }

        [Fact]
        public void ClickActiveItemRunsWhenItsMappingIsMetButNotInEditModeWhichItDisallows()
        {
            var bar = BarWithTwoGroups();
            int clicks = 0;
            bar.ItemClick += delegate { clicks++; };
            bar.PerformAction(UltraExplorerBarAction.ActivateFirstGroupOrItem);
            bar.PerformAction(UltraExplorerBarAction.ActivateNextGroupOrItem);

            Assert.True(bar.PerformAction(UltraExplorerBarAction.ClickActiveItem));
            Assert.True(bar.PerformAction(UltraExplorerBarAction.EditActiveItem));
            Assert.False(bar.PerformAction(UltraExplorerBarAction.ClickActiveItem));
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void CtrlDownInToolboxModeChecksFirstItemOfNextGroupWhilePlainDownChecksNextItem()
        {
            var bar = BarWithTwoGroups();
            bar.PerformAction(UltraExplorerBarAction.ActivateFirstGroupOrItem);
            bar.Style = UltraExplorerBarStyle.VisualStudio2005Toolbox;

            bar.Press(Keys.Down);
            Assert.Same(bar.Groups[0].Items[0], bar.ActiveItem);

            bar.Press(Keys.Down | Keys.Control);
            Assert.Same(bar.Groups[1].Items[0], bar.ActiveItem);
            Assert.True(bar.ActiveItem.Checked);
        }
    }
}
