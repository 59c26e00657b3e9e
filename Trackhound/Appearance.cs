/*
 * Sets background and text colours across a form and all of its nested controls, and owner-draws
 * tab headers in the colours of their tab pages. ChangeFormColor colours the form itself and then
 * hands its control collection to ChangeControlColor, which picks a treatment per exact type name
 * and recurses into children. TabControl_DrawItem has the shape of a DrawItem handler. It reads
 * each TabPage's own colours, so the tabs it draws follow whatever ChangeControlColor gave the
 * pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Trackhound
{
   class Appearance
   {
      //Public functions

      //Changes the colours (back- and forecolour) of the (complete) form recursivley
      public static void ChangeFormColor(Form frm, Color backColor, Color foreColor)
      {
         // Alle Farben des Formular selber updaten
         frm.BackColor = backColor;
         frm.ForeColor = foreColor;
         // Aufruf der rekursiven Prozedur
         ChangeControlColor(frm.Controls, backColor, foreColor);
      }

      //Recursively goes through all controls and updates them
      internal static void ChangeControlColor(Control.ControlCollection controls, Color backColor, Color foreColor)
      {
         // Walks one level of controls; deeper levels come from the recursive call at the end of
         // the loop body, so the tree is visited depth first.
         foreach (Control c in controls)
         {
            // Matching on the full type name means only those exact classes hit the named cases; a
            // class derived from Button, for example, has a different name and falls to the
            // default branch.
            switch(c.GetType().ToString())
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
               {
                  c.BackColor = backColor;
                  c.ForeColor = foreColor;
                  break;
               }
               // These two keep their own text colour and take only the background.
               case "System.Windows.Forms.TabControl":
               case "System.Windows.Forms.StatusStrip":
               {
                  c.BackColor = backColor;
                  break;
               }
               // Combo boxes get the system window colours, whatever backColor and foreColor are.
               case "System.Windows.Forms.ComboBox":
               {
                  c.BackColor = SystemColors.Window;
                  c.ForeColor = SystemColors.WindowText;
                  break;
               }
               // These keep their current colours, though any children they hold are still visited
               // below.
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
               // Any unlisted type gets both colours; if a setter throws, the control is skipped
               // and the walk goes on.
               default:
               {
                  try
                  {
                     c.BackColor = backColor;
                     c.ForeColor = foreColor;
                  }
                  catch
                  {
                     //Control doesn't support changing colors
                  }
                  break;
               }
            }
            //If control has subcontrols, call the procedure recursive
            if (c.HasChildren && c.Controls.Count > 0)
            {
               // Runs after every branch of the switch, so labels inside a GroupBox or a
               // SplitContainer's SplitterPanels are reached too.
               ChangeControlColor(c.Controls, backColor, foreColor);
            }
         }
      }

      /// <summary>
      /// sender must be a TabControl or the cast fails; e.Index picks the page whose Text,
      /// ForeColor and BackColor are used.
      /// </summary>
      internal static void TabControl_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
      {
         string tabName = string.Empty;
         Brush fontBrush = Brushes.Black;
         Brush backBrush = Brushes.Gray;
         TabControl tabControl = null;

         tabControl = (TabControl)sender;
         tabName = tabControl.TabPages[e.Index].Text;
         fontBrush = new SolidBrush(tabControl.TabPages[e.Index].ForeColor);
         backBrush = new SolidBrush(tabControl.TabPages[e.Index].BackColor);

         // Top tabs centre the text: with bounds at Left 10, Width 100 and text 40 wide, x = 10 +
         // (100 - 40) / 2 = 40; the extra 1 moves it one pixel down.
         if (tabControl.Alignment == TabAlignment.Top)
         { 
            SizeF sizeText;
            Rectangle borderRect;

            e.Graphics.FillRectangle(backBrush, e.Bounds);
            sizeText = e.Graphics.MeasureString(tabName, e.Font);
            e.Graphics.DrawString(tabName,
                                  e.Font,
                                  fontBrush,
                                  e.Bounds.Left + (e.Bounds.Width - sizeText.Width) / 2,
                                  e.Bounds.Top + (e.Bounds.Height - sizeText.Height) / 2 + 1);
            // Offset then Inflate moves the top edge down two pixels and keeps the bottom: Y 0,
            // Height 20 becomes Y 1, then Y 2 with Height 18, still ending at 20.
            borderRect = e.Bounds;
            borderRect.Offset(0, 1);
            borderRect.Inflate(0, -1);
            e.Graphics.DrawRectangle(Pens.DarkGray, borderRect);
            e.DrawFocusRectangle();
         }
         else
         { 
            // Any other alignment draws the caption rotated: layoutRect swaps width and height,
            // the -90 degree turn and the appended move to the header's bottom-left corner lay it
            // over the tab, so text runs bottom to top, centred.
            Rectangle layoutRect;
            StringFormat stringFormat;

            e.Graphics.FillRectangle(backBrush, e.Bounds);
            layoutRect = new Rectangle(0, 0, e.Bounds.Height, e.Bounds.Width);
            // Clears any transform the Graphics already holds so the rotation and translation
            // don't build on it.
            e.Graphics.ResetTransform();
            e.Graphics.RotateTransform(-90);
            e.Graphics.TranslateTransform(e.Bounds.Left, e.Bounds.Bottom, System.Drawing.Drawing2D.MatrixOrder.Append);
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(tabName, e.Font, fontBrush, layoutRect, stringFormat);
            stringFormat.Dispose();
         }
         backBrush.Dispose();

         if (e.Index != tabControl.SelectedIndex)
         {
            fontBrush.Dispose();
         }
      }
   }
}
