/*
 * Starts the designer form through Harness and checks its first state: exactly one message shown,
 * menu and toolbar both disabled, and an empty paper with the expected size and context menu.
 */
using System.Linq;
using System.Windows.Forms;
using MyControls;
using Xunit;

namespace Template_Self_Print.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsLockedBehindTheLicenceCheckWithAnEmptyPaper()
        {
            TemplateSetting form = Harness.Start();
            Assert.Equal(new[] { "网络连接异常!" }, Harness.Messages);
            Assert.False(Harness.Get<MenuStrip>(form, "menuStrip").Enabled);
            Assert.False(Harness.Get<ToolStrip>(form, "toolStrip").Enabled);
            // The first control inside pnBG must be a PaperPB, or the cast throws and the test
            // fails.
            PaperPB paper = (PaperPB)Harness.Get<Panel>(form, "pnBG").Controls[0];
            Assert.Equal(315, paper.Width);
            Assert.Equal(236, paper.Height);
            // The context menu items are compared by text and in order, so reordering them breaks
            // this check.
            Assert.Equal(new[] { "置顶", "置底", "删除" }, Harness.Get<ContextMenuStrip>(form, "contextMenuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text));
            form.Close();
        }
    }
}
