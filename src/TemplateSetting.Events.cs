/*
 * Handles the template designer form's events: moving and resizing table and image controls on the
 * paper with the mouse, clearing and aligning those controls, choosing a printer, starting print
 * or preview runs, a one-shot startup timer, and a registration form. The two mouse-move handlers
 * share the form fields m_MousePointPosition, p and p1. While no button is held, they classify
 * where the pointer sits on the control and set the cursor. While the left button is held, they
 * apply the mode stored by the last hover. Registration and the exit record build SQL text whose
 * string values pass through SqlText.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using MyControls;
using System.Data;
using NPOI.HSSF.UserModel;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using System.Drawing.Imaging;
using Match = System.Text.RegularExpressions.Match;
using Common;
using System.Net.NetworkInformation;
using System.Management;

namespace Template_Self_Print
{
    public partial class TemplateSetting : Form
    {
        /// <summary>
        /// 执行控件的鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableMouseMove(object sender, MouseEventArgs e)
        {
            // sender is cast with as, so this handler must only be attached to Table controls;
            // every member read below goes through tb1.
            Table tb1 = sender as Table;
            // With the left button held, the mode chosen on the last hover (m_MousePointPosition)
            // decides the action. It is not recomputed while the button is down, so one press
            // keeps one mode until release.
            if (e.Button == MouseButtons.Left)
            {
                // Every case except MouseSizeRight runs the same move logic as MouseDrag, so a
                // table's top, bottom, left and corner zones all move it; MouseSizeNone has no
                // case and does nothing.
                switch (m_MousePointPosition)
                {
                    case EnumMousePointPosition.MouseDrag:
                        
                            // e.X is relative to the table and p is the grab point, so e.X - p.X
                            // is how far the pointer has moved since the table was last placed.
                            // Once Left absorbs that delta, the next offset is measured from p
                            // again, so p stays fixed during the drag. The left edge may go at
                            // most Common.OffXY.XY pixels past the paper's left side.
                            if (tb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                tb1.Left = -Common.OffXY.XY;
                            }
                            else if (tb1.Right + e.X - p.X > tb1.Parent.Width + Common.OffXY.XY)
                            {
                                // Places the right edge exactly at Parent.Width + Common.OffXY.XY.
                                // For example, with parent width 500, offset 5, Left 398 and Right
                                // 498, Left becomes 398 + (505 - 498) = 405, so Right is 505.
                                tb1.Left = tb1.Location.X + (tb1.Parent.Width + Common.OffXY.XY - tb1.Right);
                            }
                            else
                            {
                                // Within both limits the table follows the pointer one-to-one.
                                tb1.Left = tb1.Left + e.X - p.X;
                            }
                            // The vertical axis follows the same rule with Top, Bottom and
                            // Parent.Height. It is checked on its own, so a move clamped
                            // horizontally still follows the pointer vertically.
                            if (tb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                tb1.Top = -Common.OffXY.XY;
                            }
                            else if (tb1.Bottom + e.Y - p.Y > tb1.Parent.Height + Common.OffXY.XY)
                            {
                                // Puts the bottom edge exactly at Parent.Height + Common.OffXY.XY.
                                // For example, parent height 300, offset 5, Top 250 and Bottom 290
                                // with a 20-pixel downward step give Top 250 + (305 - 290) = 265.
                                tb1.Top = tb1.Location.Y + (tb1.Parent.Height + Common.OffXY.XY - tb1.Bottom);
                            }
                            else
                            {
                                tb1.Top = tb1.Top + e.Y - p.Y;
                            }
                            // While dragging, the cursor shows SizeAll, although hovering over the
                            // drag zone shows an arrow.
                            this.Cursor = Cursors.SizeAll;
                        break;
                    // Moves the table exactly as MouseDrag does, with the same overhang clamps on
                    // both axes; the table's height is left unchanged.
                    case EnumMousePointPosition.MouseSizeBottom:
                       
                            if (tb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                tb1.Left = -Common.OffXY.XY;
                            }
                            else if (tb1.Right + e.X - p.X > tb1.Parent.Width + Common.OffXY.XY)
                            {
                                tb1.Left = tb1.Location.X + (tb1.Parent.Width + Common.OffXY.XY - tb1.Right);
                            }
                            else
                            {
                                tb1.Left = tb1.Left + e.X - p.X;
                            }
                            if (tb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                tb1.Top = -Common.OffXY.XY;
                            }
                            else if (tb1.Bottom + e.Y - p.Y > tb1.Parent.Height + Common.OffXY.XY)
                            {
                                tb1.Top = tb1.Location.Y + (tb1.Parent.Height + Common.OffXY.XY - tb1.Bottom);
                            }
                            else
                            {
                                tb1.Top = tb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Moves the table like a drag; the table keeps its size here.
                    case EnumMousePointPosition.MouseSizeBottomRight:
                        
                            if (tb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                tb1.Left = -Common.OffXY.XY;
                            }
                            else if (tb1.Right + e.X - p.X > tb1.Parent.Width + Common.OffXY.XY)
                            {
                                tb1.Left = tb1.Location.X + (tb1.Parent.Width + Common.OffXY.XY - tb1.Right);
                            }
                            else
                            {
                                tb1.Left = tb1.Left + e.X - p.X;
                            }
                            if (tb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                tb1.Top = -Common.OffXY.XY;
                            }
                            else if (tb1.Bottom + e.Y - p.Y > tb1.Parent.Height + Common.OffXY.XY)
                            {
                                tb1.Top = tb1.Location.Y + (tb1.Parent.Height + Common.OffXY.XY - tb1.Bottom);
                            }
                            else
                            {
                                tb1.Top = tb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // The right edge is the only table zone that resizes.
                    case EnumMousePointPosition.MouseSizeRight:
                        
                            // Resizing uses p1, the pointer position at the previous event,
                            // because the table does not move and e.X grows from a fixed origin.
                            // Width stays between MinW and Parent.Width - MinW. For example, Width
                            // 100, p1.X 100 and e.X 112 give Width 112.
                            if (tb1.Width + e.X - p1.X < tb1.MinW)
                            {
                                tb1.Width = tb1.MinW;
                            }
                            else if (tb1.Width + e.X - p1.X > tb1.Parent.Width - tb1.MinW)
                            {
                                tb1.Width = tb1.Parent.Width - tb1.MinW;
                            }
                            else
                            {
                                tb1.Width = tb1.Width + e.X - p1.X;
                            }
                            // p1 must advance to the current point after each step, otherwise the
                            // same accumulated delta would be added again on every later event.
                            p1.X = e.X;
                            p1.Y = e.Y;
                        
                        break;
                    // Moves the table like a drag, with the same clamps.
                    case EnumMousePointPosition.MouseSizeTop:
                        
                            if (tb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                tb1.Left = -Common.OffXY.XY;
                            }
                            else if (tb1.Right + e.X - p.X > tb1.Parent.Width + Common.OffXY.XY)
                            {
                                tb1.Left = tb1.Location.X + (tb1.Parent.Width + Common.OffXY.XY - tb1.Right);
                            }
                            else
                            {
                                tb1.Left = tb1.Left + e.X - p.X;
                            }
                            if (tb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                tb1.Top = -Common.OffXY.XY;
                            }
                            else if (tb1.Bottom + e.Y - p.Y > tb1.Parent.Height + Common.OffXY.XY)
                            {
                                tb1.Top = tb1.Location.Y + (tb1.Parent.Height + Common.OffXY.XY - tb1.Bottom);
                            }
                            else
                            {
                                tb1.Top = tb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Moves the table like a drag, with the same clamps.
                    case EnumMousePointPosition.MouseSizeLeft:
                        
                            if (tb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                tb1.Left = -Common.OffXY.XY;
                            }
                            else if (tb1.Right + e.X - p.X > tb1.Parent.Width + Common.OffXY.XY)
                            {
                                tb1.Left = tb1.Location.X + (tb1.Parent.Width + Common.OffXY.XY - tb1.Right);
                            }
                            else
                            {
                                tb1.Left = tb1.Left + e.X - p.X;
                            }
                            if (tb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                tb1.Top = -Common.OffXY.XY;
                            }
                            else if (tb1.Bottom + e.Y - p.Y > tb1.Parent.Height + Common.OffXY.XY)
                            {
                                tb1.Top = tb1.Location.Y + (tb1.Parent.Height + Common.OffXY.XY - tb1.Bottom);
                            }
                            else
                            {
                                tb1.Top = tb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Moves the table like a drag, with the same clamps.
                    case EnumMousePointPosition.MouseSizeBottomLeft:
                        
                            if (tb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                tb1.Left = -Common.OffXY.XY;
                            }
                            else if (tb1.Right + e.X - p.X > tb1.Parent.Width + Common.OffXY.XY)
                            {
                                tb1.Left = tb1.Location.X + (tb1.Parent.Width + Common.OffXY.XY - tb1.Right);
                            }
                            else
                            {
                                tb1.Left = tb1.Left + e.X - p.X;
                            }
                            if (tb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                tb1.Top = -Common.OffXY.XY;
                            }
                            else if (tb1.Bottom + e.Y - p.Y > tb1.Parent.Height + Common.OffXY.XY)
                            {
                                tb1.Top = tb1.Location.Y + (tb1.Parent.Height + Common.OffXY.XY - tb1.Bottom);
                            }
                            else
                            {
                                tb1.Top = tb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Moves the table like a drag, with the same clamps.
                    case EnumMousePointPosition.MouseSizeTopRight:
                        
                            if (tb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                tb1.Left = -Common.OffXY.XY;
                            }
                            else if (tb1.Right + e.X - p.X > tb1.Parent.Width + Common.OffXY.XY)
                            {
                                tb1.Left = tb1.Location.X + (tb1.Parent.Width + Common.OffXY.XY - tb1.Right);
                            }
                            else
                            {
                                tb1.Left = tb1.Left + e.X - p.X;
                            }
                            if (tb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                tb1.Top = -Common.OffXY.XY;
                            }
                            else if (tb1.Bottom + e.Y - p.Y > tb1.Parent.Height + Common.OffXY.XY)
                            {
                                tb1.Top = tb1.Location.Y + (tb1.Parent.Height + Common.OffXY.XY - tb1.Bottom);
                            }
                            else
                            {
                                tb1.Top = tb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Moves the table like a drag, with the same clamps.
                    case EnumMousePointPosition.MouseSizeTopLeft:
                        
                            if (tb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                tb1.Left = -Common.OffXY.XY;
                            }
                            else if (tb1.Right + e.X - p.X > tb1.Parent.Width + Common.OffXY.XY)
                            {
                                tb1.Left = tb1.Location.X + (tb1.Parent.Width + Common.OffXY.XY - tb1.Right);
                            }
                            else
                            {
                                tb1.Left = tb1.Left + e.X - p.X;
                            }
                            if (tb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                tb1.Top = -Common.OffXY.XY;
                            }
                            else if (tb1.Bottom + e.Y - p.Y > tb1.Parent.Height + Common.OffXY.XY)
                            {
                                tb1.Top = tb1.Location.Y + (tb1.Parent.Height + Common.OffXY.XY - tb1.Bottom);
                            }
                            else
                            {
                                tb1.Top = tb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                }
            }
            else
            {
                // Without the left button held, the pointer's spot is classified from the table's
                // size and the event position. It is stored so the next press uses it.
                m_MousePointPosition = MousePointPosition(tb1.Size, e);
                // For tables, only MouseSizeRight gets a resize cursor (SizeWE). The other edge
                // and corner zones show SizeAll because they move the table, and the drag and
                // empty zones show an arrow.
                switch (m_MousePointPosition)
                {
                    case EnumMousePointPosition.MouseSizeNone:
                        this.Cursor = Cursors.Arrow;   // 设置成箭头状   
                        break;
                    case EnumMousePointPosition.MouseDrag:
                        this.Cursor = Cursors.Arrow;   // 设置光标形状为可移动
                        break;
                    case EnumMousePointPosition.MouseSizeBottom:
                        this.Cursor = Cursors.SizeAll;   // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeTop:
                        this.Cursor = Cursors.SizeAll;   // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeLeft:
                        this.Cursor = Cursors.SizeAll;   // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeRight:
                        this.Cursor = Cursors.SizeWE;    // 设置光标形状为"↔"   
                        break;
                    case EnumMousePointPosition.MouseSizeBottomLeft:
                        this.Cursor = Cursors.SizeAll;   // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeBottomRight:
                        this.Cursor = Cursors.SizeAll;   // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeTopLeft:
                        this.Cursor = Cursors.SizeAll;   // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeTopRight:
                        this.Cursor = Cursors.SizeAll;   // 设置光标形状为可拖动
                        break;
                }
            }
        }

        /// <summary>
        /// 执行控件的鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageMouseMove(object sender, MouseEventArgs e)
        {
            // Works like TableMouseMove but for ImagePB controls, sharing the same
            // m_MousePointPosition, p and p1 fields. Images can also be resized from the bottom
            // edge and the bottom-right corner; the cast with as means it must only handle ImagePB
            // senders.
            ImagePB pb1 = sender as ImagePB;
            if (e.Button == MouseButtons.Left)
            {
                switch (m_MousePointPosition)
                {
                    // Drag move with the same overhang clamps as for tables: each edge may pass
                    // the paper's border by at most Common.OffXY.XY pixels.
                    case EnumMousePointPosition.MouseDrag:
                       
                            if (pb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                pb1.Left = -Common.OffXY.XY;
                            }
                            else if (pb1.Right + e.X - p.X > pb1.Parent.Width + Common.OffXY.XY)
                            {
                                pb1.Left = pb1.Location.X + (pb1.Parent.Width + Common.OffXY.XY - pb1.Right);
                            }
                            else
                            {
                                pb1.Left = pb1.Left + e.X - p.X;
                            }
                            if (pb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                pb1.Top = -Common.OffXY.XY;
                            }
                            else if (pb1.Bottom + e.Y - p.Y > pb1.Parent.Height + Common.OffXY.XY)
                            {
                                pb1.Top = pb1.Location.Y + (pb1.Parent.Height + Common.OffXY.XY - pb1.Bottom);
                            }
                            else
                            {
                                pb1.Top = pb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Height changes by the vertical delta since p1 and is kept between MinH and
                    // Parent.Height - MinH. For example, Height 80, p1.Y 80 and e.Y 70 give 70,
                    // and any result below MinH snaps to MinH.
                    case EnumMousePointPosition.MouseSizeBottom:
                       
                            if (pb1.Height + e.Y - p1.Y < pb1.MinH)
                            {
                                pb1.Height = pb1.MinH;
                            }
                            else if (pb1.Height + e.Y - p1.Y > pb1.Parent.Height - pb1.MinH) 
                            {
                                pb1.Height = pb1.Parent.Height - pb1.MinH;
                            }
                            else
                            {
                                pb1.Height = pb1.Height + e.Y - p1.Y;
                            }
                            // Advancing p1 keeps each delta relative to the previous event rather
                            // than to the press point.
                            p1.X = e.X;
                            p1.Y = e.Y;
                        
                        break;
                    // Resizes both axes from the same p1 delta, each clamped on its own, so
                    // reaching the width limit does not stop the height from changing.
                    case EnumMousePointPosition.MouseSizeBottomRight:
                        
                            if (pb1.Width + e.X - p1.X < pb1.MinW)
                            {
                                pb1.Width = pb1.MinW;
                            }
                            else if (pb1.Width + e.X - p1.X > pb1.Parent.Width - pb1.MinW)
                            {
                                pb1.Width = pb1.Parent.Width - pb1.MinW;
                            }
                            else
                            {
                                pb1.Width = pb1.Width + e.X - p1.X;
                            }

                            if (pb1.Height + e.Y - p1.Y < pb1.MinH)
                            {
                                pb1.Height = pb1.MinH;
                            }
                            else if (pb1.Height + e.Y - p1.Y > pb1.Parent.Height - pb1.MinH)
                            {
                                pb1.Height = pb1.Parent.Height - pb1.MinH;
                            }
                            else
                            {
                                pb1.Height = pb1.Height + e.Y - p1.Y;
                            }
                            // p1 advances only after both axes have used it; updating it between
                            // them would zero the height delta.
                            p1.X = e.X;
                            p1.Y = e.Y;
                        
                        break;
                    // Width-only resize, following the same rule as the table's right edge.
                    case EnumMousePointPosition.MouseSizeRight:
                        
                            if (pb1.Width + e.X - p1.X < pb1.MinW)
                            {
                                pb1.Width = pb1.MinW;
                            }
                            else if (pb1.Width + e.X - p1.X > pb1.Parent.Width - pb1.MinW)
                            {
                                pb1.Width = pb1.Parent.Width - pb1.MinW;
                            }
                            else
                            {
                                pb1.Width = pb1.Width + e.X - p1.X;
                            }
                            p1.X = e.X;
                            p1.Y = e.Y;
                        
                        break;
                    // The top, left, bottom-left, top-right and top-left zones all move the image
                    // like a drag instead of resizing it.
                    case EnumMousePointPosition.MouseSizeTop:
                        
                            if (pb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                pb1.Left = -Common.OffXY.XY;
                            }
                            else if (pb1.Right + e.X - p.X > pb1.Parent.Width + Common.OffXY.XY)
                            {
                                pb1.Left = pb1.Location.X + (pb1.Parent.Width + Common.OffXY.XY - pb1.Right);
                            }
                            else
                            {
                                pb1.Left = pb1.Left + e.X - p.X;
                            }
                            if (pb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                pb1.Top = -Common.OffXY.XY;
                            }
                            else if (pb1.Bottom + e.Y - p.Y > pb1.Parent.Height + Common.OffXY.XY)
                            {
                                pb1.Top = pb1.Location.Y + (pb1.Parent.Height + Common.OffXY.XY - pb1.Bottom);
                            }
                            else
                            {
                                pb1.Top = pb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Same move and clamps as MouseDrag.
                    case EnumMousePointPosition.MouseSizeLeft:
                        
                            if (pb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                pb1.Left = -Common.OffXY.XY;
                            }
                            else if (pb1.Right + e.X - p.X > pb1.Parent.Width + Common.OffXY.XY)
                            {
                                pb1.Left = pb1.Location.X + (pb1.Parent.Width + Common.OffXY.XY - pb1.Right);
                            }
                            else
                            {
                                pb1.Left = pb1.Left + e.X - p.X;
                            }
                            if (pb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                pb1.Top = -Common.OffXY.XY;
                            }
                            else if (pb1.Bottom + e.Y - p.Y > pb1.Parent.Height + Common.OffXY.XY)
                            {
                                pb1.Top = pb1.Location.Y + (pb1.Parent.Height + Common.OffXY.XY - pb1.Bottom);
                            }
                            else
                            {
                                pb1.Top = pb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Same move and clamps as MouseDrag.
                    case EnumMousePointPosition.MouseSizeBottomLeft:
                        
                            if (pb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                pb1.Left = -Common.OffXY.XY;
                            }
                            else if (pb1.Right + e.X - p.X > pb1.Parent.Width + Common.OffXY.XY)
                            {
                                pb1.Left = pb1.Location.X + (pb1.Parent.Width + Common.OffXY.XY - pb1.Right);
                            }
                            else
                            {
                                pb1.Left = pb1.Left + e.X - p.X;
                            }
                            if (pb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                pb1.Top = -Common.OffXY.XY;
                            }
                            else if (pb1.Bottom + e.Y - p.Y > pb1.Parent.Height + Common.OffXY.XY)
                            {
                                pb1.Top = pb1.Location.Y + (pb1.Parent.Height + Common.OffXY.XY - pb1.Bottom);
                            }
                            else
                            {
                                pb1.Top = pb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Same move and clamps as MouseDrag.
                    case EnumMousePointPosition.MouseSizeTopRight:
                        
                            if (pb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                pb1.Left = -Common.OffXY.XY;
                            }
                            else if (pb1.Right + e.X - p.X > pb1.Parent.Width + Common.OffXY.XY)
                            {
                                pb1.Left = pb1.Location.X + (pb1.Parent.Width + Common.OffXY.XY - pb1.Right);
                            }
                            else
                            {
                                pb1.Left = pb1.Left + e.X - p.X;
                            }
                            if (pb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                pb1.Top = -Common.OffXY.XY;
                            }
                            else if (pb1.Bottom + e.Y - p.Y > pb1.Parent.Height + Common.OffXY.XY)
                            {
                                pb1.Top = pb1.Location.Y + (pb1.Parent.Height + Common.OffXY.XY - pb1.Bottom);
                            }
                            else
                            {
                                pb1.Top = pb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                    // Same move and clamps as MouseDrag.
                    case EnumMousePointPosition.MouseSizeTopLeft:
                        
                            if (pb1.Left + e.X - p.X < -Common.OffXY.XY)
                            {
                                pb1.Left = -Common.OffXY.XY;
                            }
                            else if (pb1.Right + e.X - p.X > pb1.Parent.Width + Common.OffXY.XY)
                            {
                                pb1.Left = pb1.Location.X + (pb1.Parent.Width + Common.OffXY.XY - pb1.Right);
                            }
                            else
                            {
                                pb1.Left = pb1.Left + e.X - p.X;
                            }
                            if (pb1.Top + e.Y - p.Y < -Common.OffXY.XY)
                            {
                                pb1.Top = -Common.OffXY.XY;
                            }
                            else if (pb1.Bottom + e.Y - p.Y > pb1.Parent.Height + Common.OffXY.XY)
                            {
                                pb1.Top = pb1.Location.Y + (pb1.Parent.Height + Common.OffXY.XY - pb1.Bottom);
                            }
                            else
                            {
                                pb1.Top = pb1.Top + e.Y - p.Y;
                            }
                        
                        break;
                }
            }
            else
            {
                // Hover classification for images. Unlike tables, the drag zone shows SizeAll, and
                // the bottom and bottom-right zones show the resize cursors that match their
                // resizing cases above.
                m_MousePointPosition = MousePointPosition(pb1.Size, e);
                switch (m_MousePointPosition)
                {
                    case EnumMousePointPosition.MouseSizeNone:          
                        this.Cursor = Cursors.Arrow;       // 设置成箭头状  
                        break;
                    case EnumMousePointPosition.MouseDrag:               
                        this.Cursor = Cursors.SizeAll;   // 设置光标形状为可移动
                        break;
                    case EnumMousePointPosition.MouseSizeBottom:
                        this.Cursor = Cursors.SizeNS;     // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeTop:
                        this.Cursor = Cursors.SizeAll;     // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeLeft:
                        this.Cursor = Cursors.SizeAll;     // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeRight:
                        this.Cursor = Cursors.SizeWE;      // 设置光标形状为"↔"  
                        break;
                    case EnumMousePointPosition.MouseSizeBottomLeft:
                        this.Cursor = Cursors.SizeAll;     // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeBottomRight:
                        this.Cursor = Cursors.SizeNWSE;    // 设置光标形状为"↖ ↘"
                        break;
                    case EnumMousePointPosition.MouseSizeTopLeft:
                        this.Cursor = Cursors.SizeAll;     // 设置光标形状为可拖动
                        break;
                    case EnumMousePointPosition.MouseSizeTopRight:
                        this.Cursor = Cursors.SizeAll;     // 设置光标形状为可拖动
                        break;
                }
            }
        }

        /// <summary>
        /// 执行清空控件按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClearKJ_Click(object sender, EventArgs e)
        {
            this.CloseAllButton();//关闭其他所有按钮
            // Highlights this tool's button after the other buttons have been reset.
            tsbClearKJ.BackColor = Color.LightSkyBlue;
            // The paper is the first child of pnBG and holds every designed control.
            // Controls.Clear removes those children without disposing them.
            PaperPB pb1 = pnBG.Controls[0] as PaperPB;
            pb1.Controls.Clear();
            // Resets the current-template state: the last template name is emptied and
            // PubFun.TemFilePath points back at PubFun.AccessFilePath.
            this.lastTemplateName = "";
            PubFun.TemFilePath = PubFun.AccessFilePath;
        }

        //窗体关闭时删除No表数据
        private void TemplateSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the two working tables and sets DataType to 0 on every row. All three
            // statements, including the update, go through PubFun.Del_ACCESS_Data.
            string SqlStr = "delete from Target";
            PubFun.Del_ACCESS_Data(SqlStr);
            SqlStr = "delete from Target_List";
            PubFun.Del_ACCESS_Data(SqlStr);
            SqlStr = "update DataType set DataType=0";
            PubFun.Del_ACCESS_Data(SqlStr);

            // Ping.Send waits at most 10 ms and needs the ServerIP app setting, since it does not
            // accept a null host. A slower reply counts as a failure, and the exit record is then
            // skipped.
            Ping pingSender = new Ping();
            PingReply reply = pingSender.Send(System.Configuration.ConfigurationManager.AppSettings["ServerIP"], 10); //或可用IP地址 
            pingSender.Dispose();
            // Only a Success reply leads to the server-side write; any other status ends the
            // handler here.
            if (reply.Status == IPStatus.Success)
            {
                // Finds this machine's ID from PCSer, with quotes doubled by SqlText. The argument
                // 2 is the same one the insert below uses.
                SqlStr = "select ID from CusInf where PCSer='" + SqlText(PCSer) + "'";
                int PCID = 0;
                DataTable dt = PubFun.GetData(SqlStr, 2);
                if (dt.Rows.Count > 0)
                    PCID = Convert.ToInt32(dt.Rows[0]["ID"]);
                // PCID stays 0 when no row matches, and no exit row is written then.
                if (PCID > 0)
                {
                    // Type 1 and the text from PubFun.RetDT() are written into the statement; PCID
                    // is an int and needs no quoting.
                    SqlStr = "insert into LoadExit(PCID,Type,DatTim) values(" + PCID + ",1,'" + PubFun.RetDT() + "')";
                    PubFun.ExecuteSql(SqlStr, 2);
                }
            }
            
        }

        //数据源按钮
        private void tbDataSaveSet_Click(object sender, EventArgs e)
        {
            // Shows a fixed notice only; no data-source setup form is opened.
            string strn = "此功能为收费功能，请联系我们(13000000000)，谢谢！";
            MessageBox.Show(strn);
            DataSaveSet dss;
        }

        //全选数据源
        private void cbDSAll_Click(object sender, EventArgs e)
        {
            // Hands the grid and the select-all box to PubFun.Select with a 0 to 0 range.
            PubFun.Select(this.dgwDataSource, this.cbDSAll, 0, 0);
        }

        //选择数据源
        private void cbDS_Click(object sender, EventArgs e)
        {
            this.cbDSAll.Checked = false; //全选按钮设为false
            PubFun.Select(this.dgwDataSource, this.cbDSAll, 0, 0);//调用全选方法，选择全选
            // nud1 and nud2 hold decimal values, and the int cast drops any fraction.
            PubFun.Select(this.dgwDataSource, this.cbDS, (int)this.nud1.Value, (int)this.nud2.Value);//调用单选方法，选择单选
        }

        //数据搜索
        private void tsmDataSea_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the search form closes. A form shown modally is not disposed
            // when it closes, so Dispose is called here.
            DataSearch ds = new DataSearch();
            ds.ShowDialog();
            ds.Dispose();
        }

        //选择打印机
        private void printerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While PubFun.GetPrinterFlag is set, selection changes are not written to the file.
            if (PubFun.GetPrinterFlag)
                return;
            // With append false the file is overwritten, so it only ever holds the latest printer
            // name, written with Encoding.Default.
            StreamWriter sw = new StreamWriter(PubFun.TxtFilePriName, false, Encoding.Default);//写入打印机记录
            string strPri = printerComboBox.Text;
            sw.WriteLine(strPri);
            sw.Close();
        }

        //打印
        private void btPri_Click(object sender, EventArgs e)
        {
            // true selects printing; btPre_Click passes false for a preview.
            Pri( true);
        }

        //打印预览
        private void btPre_Click(object sender, EventArgs e)
        {
            Pri(false);
        }

        /// <summary>
        /// 进入界面时打开隐藏的打印设置界面，版本hc
        /// </summary>
        private void Tim_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this tick run only once.
            this.Tim.Enabled = false;

            // In debug mode the full designer stays available. Otherwise the editing tools are
            // hidden and a fixed template is loaded, which leaves only the printing functions.
            if (!PubFun.DeBug)
            {
                tsbtOpen.Visible = false;
                tsbtNew.Visible = false;
                tsbtSave.Visible = false;
                tsbtPaperSetting.Visible = false;
                tsbtMakeText.Visible = false;
                tsbtMakeBarcode.Visible = false;
                toolStripButton1.Visible = false;
                tbDataSaveSet.Visible = false;


                // The template file must sit in the application's startup folder; OpenModFile
                // loads it before FomInit(false) runs.
                string filePath = Application.StartupPath + @"\供应商来料标识卡.dat";
                OpenModFile(filePath);
                FomInit(false);
            }
        }

        //打印预览，表格控件数据
        private void btPriDGWPre_Click(object sender, EventArgs e)
        {
            // false with 1 previews the grid data; btPriDGW_Click passes true with the same 1 to
            // print it.
            PrePrint(false, 1);
        }

        //打印，表格控件数据
        private void btPriDGW_Click(object sender, EventArgs e)
        {
            PrePrint(true, 1);
        }

        /// <summary>
        /// 标签打印，没啥用直接打就行，宁可暴力一点
        /// </summary>
        private void btPriLab_Click(object sender, EventArgs e)
        {
            // Builds fixed sample data: five header fields and six rows of five fields. Only each
            // row's last field differs, so row 0 gives 123456780 and row 5 gives 123456785.
            int num = 6;
            int numH = 5;
            string[] headStr = new string[numH];
            string[][] dtStr = new string[num][];
            headStr[0] = "11200029";
            headStr[1] = "数量";
            headStr[2] = "品名";
            headStr[3] = "二维码";
            headStr[4] = "一维码";

            for (int i = 0; i < num; i++)
            {
                string[] str = new string[numH];
                str[0] = "11200029";
                str[1] = "数量";
                str[2] = "品名";
                str[3] = "二维码";
                str[4] = "12345678" + i;
                dtStr[i] = str;
            }
            
            // The label template is a fixed file in the startup folder.
            string filePathTemp = Application.StartupPath + @"\55x50.dat";

            // PriLab receives the template path, the printer name from the combo box, the header
            // array, the row arrays and false.
            PubFun.PriLab(filePathTemp, this.printerComboBox.Text, headStr, dtStr, false);
        }

        private void MyMouseClickPaint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 将控件向左对齐
        /// </summary>
        private void tsbAlignLeft_Click(object sender, EventArgs e)
        {
            // 0 selects left-edge alignment in Pos_VH.
            Pos_VH(0);
        }

        /// <summary>
        /// 将控件向顶部对齐
        /// </summary>
        private void tsbAlignTop_Click(object sender, EventArgs e)
        {
            // 1 selects top-edge alignment in Pos_VH.
            Pos_VH(1);
        }

        /// <summary>
        /// 同一元素水平对齐方式（如左对齐，上对齐）
        /// </summary>
        /// <param name="AlignType">当参数为0时，为左对齐;当参数为1时，为上对齐</param>
        private void Pos_VH(byte AlignType)
        {
            // rc holds each child's bounds in screen coordinates, so it can be tested against
            // theRectangleZC.
            Rectangle rc;
            //以下视图中最大的数值为基准值，设置1024
            int temp = 1024;
            // The paper is the first child of pnBG; only its direct children are aligned.
            Control c = pnBG.Controls[0];
            //遍历纸mian中的全部控件
            for (int i = 0; i < c.Controls.Count; i++)
            {
                //将控件坐标转换到全局坐标，用作比较寻找最小基准值
                rc = c.Controls[i].RectangleToScreen(c.Controls[i].ClientRectangle);
                //判断是否处于选中状态，如果为真则进行下面操作
                if (rc.IntersectsWith(theRectangleZC))
                {
                    Control c1 = c.Controls[i];
                    //如果对齐方式为0,执行获取左最小坐标的基准值
                    if (AlignType == 0)
                    {
                        // temp only ever decreases, so after the loop it is the smallest of 1024
                        // and the selected controls' Left values. For example, selected Lefts 40,
                        // 25 and 60 give 25.
                        if (c1.Left < temp)
                            temp = c1.Left;
                    }
                    //如果对齐方式为1,执行获取上最小坐标的基准值
                    else if (AlignType == 1)
                    {
                        // Same minimum search over Top; for example, selected Tops 90 and 70 give
                        // 70.
                        if (c1.Top < temp)
                            temp = c1.Top;
                    }
                }
            }

            // The second pass repeats the same intersection test, so exactly the controls measured
            // above move to the base value. If none intersect, or AlignType is neither 0 nor 1,
            // every control keeps its place.
            for (int i = 0; i < c.Controls.Count; i++)
            {
                rc = c.Controls[i].RectangleToScreen(c.Controls[i].ClientRectangle);
                if (rc.IntersectsWith(theRectangleZC))
                {
                    //操纵获取的基准值设定控件位置
                    Control c1 = c.Controls[i];
                    if (AlignType == 0)
                    {
                        c1.Left = temp;
                    }
                    else if (AlignType == 1)
                    {
                        c1.Top = temp;
                    }
                }
            }
        }

        //客服
        private void 联系我们ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows a fixed support message.
            MessageBox.Show("感谢您的使用，如需技术支持或扩展功能请联系13000000000（同微）");
        }

        /// <summary>
        /// Name, company and address must be non-empty. They are checked in that order, and only
        /// the first missing one is reported. Phone and verification code are not checked here, but
        /// they must match the server row for the update to take effect.
        /// </summary>
        private void btZhuCe_Click(object sender, EventArgs e)
        {
            if (this.tbName.Text == "")
            {
                MessageBox.Show("请输入姓名!");
            }
            else if (this.tbCompany.Text == "")
            {
                MessageBox.Show("请输入公司!");
            }
            else if (this.tbAdr.Text == "")
            {
                MessageBox.Show("请输入公司地址");
            }
            else
            {
                // The external IP is read first. The location is added only when adrip.dat exists
                // in the startup folder and an IP was returned; otherwise area stays empty.
                string ip = PubFun.getExternalIp();
                ipfilePath = Application.StartupPath + "\\adrip.dat";
                string area = "";
                if (File.Exists(ipfilePath) && ip != "")
                {
                    IPLocation iplocation = GetIPLocation(ip);
                    // Joins country and area with two asterisks between them.
                    area = iplocation.country + "**" + iplocation.area;
                }
                // One UPDATE both checks and registers: it only touches the CusInf row whose
                // PCSer, MobilePhone and JiaoYanMa all match, so a wrong phone or code changes no
                // rows. Every value passes through SqlText.
                string sqlstr = "update   CusInf set IP='" + SqlText(ip) + "',IPAdr='" + SqlText(area) + "',ZhuCeFlag=1,Name='" + SqlText(this.tbName.Text) + "',Address='" + SqlText(this.tbAdr.Text) + "',Company='" + SqlText(this.tbCompany.Text) + "' where PCSer='" + SqlText(PCSer) + "' and MobilePhone='" + SqlText(this.tbPhone.Text) + "' AND JiaoYanMa='" + SqlText(this.tbYZM.Text) + "'";
                int flag = PubFun.ExecuteSql(sqlstr,2,"");
                // A positive affected-row count means the code matched. The registration panel is
                // hidden and the menu and toolbar are re-enabled before the local update, so they
                // stay enabled even if that update changes nothing.
                if ( flag> 0)
                {
                    this.PaneZhuCe.Visible = false;
                    this.menuStrip.Enabled = true;
                    this.toolStrip.Enabled = true;
                    // Stores the serial in the local Ser table. The success message appears only
                    // when this update changes at least one row.
                    sqlstr = "update Ser set Ser='" + SqlText(PCSer) + "'";
                    if (PubFun.ExecuteAccessSQL(sqlstr) > 0)
                    {
                        MessageBox.Show("注册成功!");
                    }
                }
                else
                {
                    // Zero affected rows from the server update, whatever the cause, are reported
                    // as a wrong verification code.
                    MessageBox.Show("验证码不正确，请输入正确验证码或重新验证!");
                }
            }
        }

        //转义SQL字符串中的单引号
        private static string SqlText(string value)
        {
            // null becomes an empty string, and each single quote is doubled so the value stays
            // inside a quoted SQL literal: a'b becomes a''b.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
