/*
 * Sets one back and fore color pair on a form and then walks every nested control, deciding by
 * control type whether it gets both colors, only the back color, fixed system colors, or no
 * change. It also supplies an owner-draw handler that paints tab headers from each tab page's own
 * colors, which the walk sets on TabPage controls. ChangeFormColor colors the form itself first
 * and then hands its control collection to the recursive ChangeControlColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Trackhound
{
    class Appearance
    {
        #region Methods

        public static void ChangeFormColor(Form frm, Color backColor, Color foreColor)
        {
            frm.BackColor = backColor;
            frm.ForeColor = foreColor;
            ChangeControlColor(frm.Controls, backColor, foreColor);
        }

        internal static void ChangeControlColor(Control.ControlCollection controls, Color backColor, Color foreColor)
        {
            foreach (Control ctrl in controls)
            {
                // The match is on the exact runtime type name, so a class derived from, for
                // example, Button misses the Button case and falls through to the default branch.
                switch (ctrl.GetType().ToString())
                {
                    case "System.Windows.Forms.Label":
                    case "System.Windows.Forms.Button":
                    case "System.Windows.Forms.CheckBox":
                    case "System.Windows.Forms.RadioButton":
                    case "System.Windows.Forms.Panel":
                    case "System.Windows.Forms.GroupBox":
                    case "System.Windows.Forms.SplitContainer":
                    case "System.Windows.Forms.ToolStripMenuItem":
                    case "System.Windows.Forms.ToolStripSeparator":
                    case "System.Windows.Forms.TabPage":
                    case "System.Windows.Forms.SplitterPanel":
                        ctrl.BackColor = backColor;
                        ctrl.ForeColor = foreColor;
                        break;
                    case "System.Windows.Forms.TabControl":
                    case "System.Windows.Forms.StatusStrip":
                        ctrl.BackColor = backColor;
                        break;
                    case "System.Windows.Forms.ComboBox":
                        // Combo boxes are reset to the standard window colors instead of receiving
                        // the passed pair.
                        ctrl.BackColor = SystemColors.Window;
                        ctrl.ForeColor = SystemColors.WindowText;
                        break;                 
                    // These types keep whatever colors they already have.
                    case "System.Windows.Forms.MenuStrip":
                    case "System.Windows.Forms.ContextMenuStrip":
                    case "System.Windows.Forms.PictureBox":
                    case "System.Windows.Forms.ImageList":
                    case "System.Windows.Forms.TextBox":
                    case "System.Windows.Forms.RichTextBox":
                    case "System.Windows.Forms.MaskedTextBox":
                    case "System.Windows.Forms.ListBox":
                    case "System.Windows.Forms.ListView":
                    case "System.Windows.Forms.ToolStripTextBox":
                        break;                 
                    default:
                        // Any other control gets both colors. Exceptions from setting them are
                        // swallowed, so a control that rejects a color does not stop the walk over
                        // its siblings.
                        try
                        {
                            ctrl.BackColor = backColor;
                            ctrl.ForeColor = foreColor;
                        }
                        catch
                        { }

                        break;
                }

                // Children are visited after their parent is colored, so nested panels, tab pages
                // and splitter panels are reached at any depth.
                if (ctrl.HasChildren && ctrl.Controls.Count > 0)
                {
                    ChangeControlColor(ctrl.Controls, backColor, foreColor);
                }
            }
        }

        /// <summary>
        /// DrawItem handler. The tab control raises this event only when its DrawMode is
        /// owner-drawn. The brushes come from the tab page's ForeColor and BackColor, so tab
        /// headers follow the colors ChangeControlColor gave the pages.
        /// </summary>
        internal static void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            string tabPageText = string.Empty;
            Brush foreBrush = Brushes.Black;
            Brush backBrush = Brushes.Gray;
            TabControl tabCtrl = null;

            tabCtrl = (TabControl)sender;

            tabPageText = tabCtrl.TabPages[e.Index].Text;

            foreBrush = new SolidBrush(tabCtrl.TabPages[e.Index].ForeColor);
            backBrush = new SolidBrush(tabCtrl.TabPages[e.Index].BackColor);

            if (tabCtrl.Alignment == TabAlignment.Top)
            {
                SizeF heightSize = e.Graphics.MeasureString(tabPageText, e.Font);

                e.Graphics.FillRectangle(backBrush, e.Bounds);
                // Centers the text in the tab. For example, bounds at left 10 and 100 wide with
                // text 60 wide give x = 10 + (100 - 60) / 2 = 30. The extra 1 nudges the text down
                // one pixel.
                e.Graphics.DrawString(tabPageText, e.Font, foreBrush, e.Bounds.Left + (e.Bounds.Width - heightSize.Width) / 2, e.Bounds.Top + (e.Bounds.Height - heightSize.Height) / 2 + 1);

                // Offset and then Inflate(0, -1) turn bounds y=2, height 20 into y=4, height 18,
                // so the border is drawn inside the tab area.
                Rectangle boundsAdded = e.Bounds;
                boundsAdded.Offset(0, 1);
                boundsAdded.Inflate(0, -1);
                e.Graphics.DrawRectangle(Pens.DarkGray, boundsAdded);
                e.DrawFocusRectangle();
            }
            else
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);

                // Width and height are swapped because the text is drawn in a space rotated by -90
                // degrees.
                Rectangle r = new Rectangle(0, 0, e.Bounds.Height, e.Bounds.Width);

                // Clears any earlier transform, rotates, and then appends a translation to the
                // tab's bottom-left corner. The rectangle at the origin then maps onto the tab,
                // and the text reads from bottom to top.
                e.Graphics.ResetTransform();
                e.Graphics.RotateTransform(-90);
                e.Graphics.TranslateTransform(e.Bounds.Left, e.Bounds.Bottom, System.Drawing.Drawing2D.MatrixOrder.Append);

                StringFormat stringFormat = new StringFormat();

                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;

                e.Graphics.DrawString(tabPageText, e.Font, foreBrush, r, stringFormat);
                stringFormat.Dispose();
            }

            // Clean up objects.
            backBrush.Dispose();

            if (e.Index != tabCtrl.SelectedIndex)
            {
                foreBrush.Dispose();
            }
        }

        #endregion Methods
    }
}
