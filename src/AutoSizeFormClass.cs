/*
 * Scales every control of a form in proportion to the form's client size. The first
 * controlAutoSize call only arranges the recording. It records at once if the form is visible, and
 * otherwise on its Shown event, when the client size and the bounds of all nested controls are
 * captured. Later calls multiply each recorded rectangle by the width and height ratios.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelfMarketMans
{
    /// <summary>
    /// 窗体缩放：窗体显示时记下各控件的位置大小，之后按窗体的新大小缩放它们
    /// </summary>
    public class AutoSizeFormClass
    {
        private Size formSize;
        private readonly Dictionary<Control, Rectangle> bounds = new Dictionary<Control, Rectangle>();

        public void controlAutoSize(Form mForm)
        {
            //窗体显示前（设计器与自动缩放改变大小时）控件尚未缩放完：等窗体显示时再记下
            if (bounds.Count == 0)
            {
                if (mForm.Visible)
                    Form_Shown(mForm, null);
                else
                {
                    // Removing the handler before adding it means repeated calls before the form
                    // is shown attach it only once.
                    mForm.Shown -= Form_Shown;
                    mForm.Shown += Form_Shown;
                }
                return;
            }
            float wScale = (float)mForm.ClientSize.Width / formSize.Width;
            float hScale = (float)mForm.ClientSize.Height / formSize.Height;
            foreach (KeyValuePair<Control, Rectangle> kv in bounds)
            {
                Rectangle r = kv.Value;
                // Scaling always starts from the recorded bounds, so repeated calls never compound
                // rounding; e.g. X 100 at a width ratio of 1.5 becomes 150.
                kv.Key.Bounds = new Rectangle((int)(r.X * wScale), (int)(r.Y * hScale), (int)(r.Width * wScale), (int)(r.Height * hScale));
            }
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            formSize = ((Form)sender).ClientSize;
            Record((Form)sender);
        }

        private void Record(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                bounds[c] = c.Bounds;
                Record(c);
            }
        }
    }
}
