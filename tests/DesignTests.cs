/*
 * These tests drive the label designer without a real mouse by calling the form's and the paper's
 * protected handlers through Harness, then check the paper's child elements for name, order,
 * position, size, text and font size. Every test starts from the form and Paper that FormTests
 * provides. The tests rely on Harness.Run feeding its extra strings to the dialogs that the action
 * opens, and on an action with no strings answering nothing, which counts as a cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyControls;
using Xunit;

namespace Template_Self_Print.Tests
{
    /// <summary>
    /// Place, move, size, edit, select, align, context menu, clear, paper size.
    /// </summary>
    public class DesignTests : FormTests
    {

        /// <summary>
        /// Harness.Call invokes the named protected method, such as OnMouseDown, on the control
        /// itself, so an event reaches the same code path that a real event would.
        /// </summary>
        private static void Raise(Control c, string on, EventArgs e)
        {
            Harness.Call(c, on, e);
        }

        /// <summary>
        /// The click count is always 1. The delta is only used for wheel events. The coordinates
        /// are in the client space of the control that receives the event.
        /// </summary>
        private static MouseEventArgs At(MouseButtons button, int x, int y, int delta = 0)
        {
            return new MouseEventArgs(button, 1, x, y, delta);
        }

        /// <summary>A left-button drag on the paper from one corner to the other.</summary>
        private void RubberBand(int x0, int y0, int x1, int y1)
        {
            // The press, a move with the button held and the release are raised in that order, as
            // a real drag delivers them.
            Raise(Paper, "OnMouseDown", At(MouseButtons.Left, x0, y0));
            Raise(Paper, "OnMouseMove", At(MouseButtons.Left, x1, y1));
            Raise(Paper, "OnMouseUp", At(MouseButtons.Left, x1, y1));
        }

        [Fact]
        public void EachToolbarKindPlacesOneElementAtTheClick()
        {
            // A real 10x10 PNG is written so that the image tool has a file to load; its path is
            // then passed as the answer to the file dialog.
            string picture = Path.Combine(Path.GetTempPath(), "tsp_pic.png");
            new Bitmap(10, 10).Save(picture);
            Place("tsbtMakeText", 10, 10);
            Place("tsbtMakeLine", 10, 40);
            Place("tsbtMakeBarcode", 10, 60);
            Place("tsbtMakeRec", 170, 10);
            Place("tsbtMakeTable", 170, 70);
            ImagePB image = Place("tsbtMakeImage", 170, 150, picture);
            // Each new element lands at index 0 of Paper.Controls, so the list runs newest first.
            // Names count per kind, starting at 1.
            Assert.Equal(new[] { "Image1", "Table1", "Rec1", "Barcode1", "Line1", "Text1" }, Paper.Controls.Cast<Control>().Select(c => c.Name));
            Assert.Equal(new Point(170, 150), image.Location);
            // An image element keeps the path of its file in Text.
            Assert.Equal(picture, image.Text);
            // Each tool arms one placement only.
            Raise(Paper, "OnMouseClick", At(MouseButtons.Left, 100, 100));
            // Still six elements: the plain click after the last placement added nothing.
            Assert.Equal(6, Paper.Controls.Count);
            // An image needs a file: cancelling the dialog places nothing.
            Place("tsbtMakeImage", 50, 50);
            Assert.Equal(6, Paper.Controls.Count);
        }

        [Fact]
        public void DragMovesAnElementAndTheCornerSizesAnImage()
        {
            string picture = Path.Combine(Path.GetTempPath(), "tsp_pic.png");
            new Bitmap(10, 10).Save(picture);
            ImagePB image = Place("tsbtMakeImage", 20, 30, picture);
            // A move with no button pressed comes first, so the element can judge from the pointer
            // position whether the following press moves it or resizes it.
            Raise(image, "OnMouseMove", At(MouseButtons.None, 50, 25));
            Raise(image, "OnMouseDown", At(MouseButtons.Left, 50, 25));
            Raise(image, "OnMouseMove", At(MouseButtons.Left, 60, 40));
            // The element moves by the pointer's travel: (60-50, 40-25) = (10, 15), added to (20,
            // 30), gives (30, 45).
            Assert.Equal(new Point(30, 45), image.Location);
            // (98, 48) sits at the bottom-right corner of the 100x50 image. Dragging from there by
            // (20, 10) resizes the image to 120x60 instead of moving it.
            Raise(image, "OnMouseMove", At(MouseButtons.None, 98, 48));
            Raise(image, "OnMouseDown", At(MouseButtons.Left, 98, 48));
            Raise(image, "OnMouseMove", At(MouseButtons.Left, 118, 58));
            Assert.Equal(new Size(120, 60), image.Size);
            // Moving stops OffXY.XY pixels past the paper's edge.
            Raise(image, "OnMouseMove", At(MouseButtons.None, 50, 25));
            Raise(image, "OnMouseDown", At(MouseButtons.Left, 50, 25));
            Raise(image, "OnMouseMove", At(MouseButtons.Left, -500, 25));
            Assert.Equal(-Common.OffXY.XY, image.Left);
        }

        [Fact]
        public void TheRightEdgeWidensATableButNeverPastItsLimits()
        {
            Table table = (Table)Place("tsbtMakeTable", 10, 10);
            int height = table.Height;
            // (148, 20) is on the right edge of the new 150-pixel table, so the drag by (20, 20)
            // only widens it to 170. The height stays as it was.
            Raise(table, "OnMouseMove", At(MouseButtons.None, 148, 20));
            Raise(table, "OnMouseDown", At(MouseButtons.Left, 148, 20));
            Raise(table, "OnMouseMove", At(MouseButtons.Left, 168, 40));
            Assert.Equal(new Size(170, height), table.Size);
            // Dragging far to the left stops at MinW instead of going down to a negative width.
            Raise(table, "OnMouseMove", At(MouseButtons.Left, -500, 40));
            Assert.Equal(table.MinW, table.Width);
        }

        [Fact]
        public void DoubleClickEditsTextAndTableAndTheWheelSizesSelectedText()
        {
            ImagePB text = Place("tsbtMakeText", 10, 10);
            Table table = (Table)Place("tsbtMakeTable", 10, 100);
            ImagePB outside = Place("tsbtMakeText", 200, 180);
            // Each double-click opens a prompt. The text takes the answer as its new content, and
            // the table reads "3,4" with 3 as its row count.
            Harness.Run(() => Raise(text, "OnMouseDoubleClick", At(MouseButtons.Left, 2, 2)), "品名");
            Harness.Run(() => Raise(table, "OnMouseDoubleClick", At(MouseButtons.Left, 2, 2)), "3,4");
            Assert.Equal("品名", text.Text);
            Assert.Equal(3 * Table.RowH + 1, table.Height);
            // The band from (0,0) to (80,40) holds only the text at (10,10). Both the table at
            // (10,100) and the text at (200,180) stay unselected.
            RubberBand(0, 0, 80, 40);
            // Mono gives the wheel to the focused control only, and scrolls the view before the
            // paper's handler runs: the selection must still hold after a scroll.
            Assert.True(Paper.Focused);
            Raise(Paper, "OnMouseWheel", At(MouseButtons.None, 0, 0, 120));
            // One notch up takes the selected text from the default 12 to 16.
            Assert.Equal(16f, text.FontSize);
            // Scrolling the view here mimics the scroll that comes before the paper's handler
            // runs.
            Harness.Get<Panel>(form, "pnScroll").AutoScrollPosition = new Point(0, 100);
            Raise(Paper, "OnMouseWheel", At(MouseButtons.None, 0, 0, -120));
            Raise(Paper, "OnMouseWheel", At(MouseButtons.None, 0, 0, -120));
            // Two notches down after the scroll still act on the selected text and end at 10,
            // while the unselected text keeps 12.
            Assert.Equal(10f, text.FontSize);
            Assert.Equal(12f, outside.FontSize);
        }

        [Fact]
        public void RubberBandSelectsTheTextsThatAlignLeftAndTop()
        {
            ImagePB a = Place("tsbtMakeText", 20, 10);
            ImagePB b = Place("tsbtMakeText", 60, 50);
            ImagePB outside = Place("tsbtMakeText", 200, 180);
            // The band from (5,5) to (100,70) takes in a at (20,10) and b at (60,50), but not the
            // third text.
            RubberBand(5, 5, 100, 70);
            Harness.Click(form, "tsbAlignLeft_Click");
            // Align left moves every selected element to the leftmost selected Left (20). Align
            // top moves them to the topmost Top (10). The unselected element stays where it was.
            Assert.Equal(20, a.Left);
            Assert.Equal(20, b.Left);
            Assert.Equal(200, outside.Left);
            Harness.Click(form, "tsbAlignTop_Click");
            Assert.Equal(10, b.Top);
            Assert.Equal(180, outside.Top);
        }

        [Fact]
        public void ContextMenuPutsOnTopOrBottomAndDeletes()
        {
            ImagePB first = Place("tsbtMakeText", 10, 10);
            ImagePB second = Place("tsbtMakeRec", 10, 10);
            ContextMenuStrip menu = Harness.Get<ContextMenuStrip>(form, "contextMenuStrip");
            // The right-button press picks the element that the menu then acts on.
            Raise(first, "OnMouseDown", At(MouseButtons.Right, 1, 1));
            menu.Show(first, new Point(1, 1));
            menu.Items[0].PerformClick();
            // Item 0 brings the element to the front, which is index 0 in the WinForms z-order.
            // Item 1 then sends it to the back, which leaves the other element at index 0.
            Assert.Same(first, Paper.Controls[0]);
            menu.Show(first, new Point(1, 1));
            menu.Items[1].PerformClick();
            Assert.Same(second, Paper.Controls[0]);
            // The press retargets the menu to the second element, so item 2 deletes that element
            // and leaves only the first.
            Raise(second, "OnMouseDown", At(MouseButtons.Right, 1, 1));
            menu.Show(second, new Point(1, 1));
            menu.Items[2].PerformClick();
            Assert.Equal(new Control[] { first }, Paper.Controls.Cast<Control>());
            // Closing the menu keeps it from staying open into the next test.
            menu.Close();
        }

        [Fact]
        public void ClearRemovesEveryElementAndKeepsThePaper()
        {
            Place("tsbtMakeText", 10, 10);
            Place("tsbtMakeLine", 10, 50);
            PaperPB paper = Paper;
            Harness.Click(form, "tsbClearKJ_Click");
            // Clearing keeps the same paper object and only removes its children.
            Assert.Same(paper, Paper);
            Assert.Empty(Paper.Controls);
        }

        [Fact]
        public void PaperSettingTakesMillimetres()
        {
            Harness.Run(() => Harness.Click(form, "tsbtPaperSetting_Click"), "100", "50");
            // The paper takes millimetres at 100 pixels per inch: 100 mm / 25.4 × 100 = 393.7,
            // rounded to 394, and 50 mm gives 196.85, rounded to 197.
            Assert.Equal(new Size(394, 197), Paper.Size);
            // A double-click on the paper asks too; a cancelled answer keeps the size.
            Harness.Run(() => Raise(Paper, "OnMouseDoubleClick", At(MouseButtons.Left, 5, 5)));
            Assert.Equal(new Size(394, 197), Paper.Size);
        }
    }
}
