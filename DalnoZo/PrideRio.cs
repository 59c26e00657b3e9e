/*
 * Turns a ComboBox into a checked, editable list: the native drop-down is shrunk to one pixel, and
 * a borderless Form holding a CheckedListBox is shown under the control instead. Items, selection,
 * check state, search and sorting all forward to that inner list, and the combo raises its own
 * ItemCheck and selection events from the list's events. When the form is activated it snapshots
 * the text and the check states. Leaving it by Return or by losing activation keeps the changes
 * and copies the selected item's text into the combo, while Escape restores the snapshot. Typed
 * keys go to a temporary TextBox overlay that commits on Return, and F2 or a double-click in the
 * list opens a similar overlay that renames the CCBoxItem it points at.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace DalnoZo
{
    /// <summary>
    /// Several members here (Items, DisplayMember, Sorted, FindString, SelectedIndex, SelectedItem
    /// and the events marked new) hide the ComboBox versions. Code typed as ComboBox therefore
    /// reaches the empty native list, while code typed as PrideRio reaches the inner checked list.
    /// </summary>
    public class PrideRio : ComboBox 
    {
        #region Constants

        /// <summary>
        /// Used as ParamName and message for every ArgumentOutOfRangeException this class throws
        /// from its index checks.
        /// </summary>
        const string argumentOutOfRangeProperty  = "index";
        const string argumentOutOfRangeException = "value out of range";

        #endregion

        #region Declarations

        private IContainer components;

        /// <summary>
        /// Created in the constructor; almost every property and method dereferences it.
        /// </summary>
        private Dropdown dropdown;
        /// <summary>
        /// The combo's typing overlay, non-null only while one is shown; ShowComboTextBox sets it
        /// and HideComboTextBox clears it.
        /// </summary>
        private TextBox  editBox;
        /// <summary>
        /// Placed between checked item texts by Dropdown.GetCheckedItemsStringValue; defaults to a
        /// comma and a space.
        /// </summary>
        private string   valueSeparator;

        #endregion

        #region Constructor

        public PrideRio() : base()
        {
            DrawMode       = DrawMode.OwnerDrawVariable;
            valueSeparator = ", ";

            // A one-pixel native list keeps the built-in drop-down out of sight, so the Dropdown
            // form shown by DoDropDown is what the user sees.
            DropDownHeight = 1;
            DropDownStyle  = ComboBoxStyle.DropDown;
            // The Dropdown must exist before CheckOnClick is set on the next line, because that
            // setter writes through dropdown.List.
            dropdown       = new Dropdown(this);
            CheckOnClick   = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read each time GetCheckedItemsStringValue runs, so a change applies to the next string
        /// built. With a null separator and at least one checked item, that method throws when it
        /// reads the separator's Length.
        /// </summary>
        public string ValueSeparator
        {
            get
            {
                return valueSeparator;
            }

            set
            {
                valueSeparator = value;
            }
        }

        /// <summary>
        /// Forwarded to the inner list. The constructor sets it true, so a single click both
        /// selects and toggles an item.
        /// </summary>
        public bool CheckOnClick
        {
            get
            {
                return dropdown.List.CheckOnClick;
            }

            set
            {
                dropdown.List.CheckOnClick = value;
            }
        }

        /// <summary>
        /// Forwarded to the inner list, whose GetItemText uses it. The selected-item text copied
        /// into Text and the checked-items string are both built with GetItemText, so they follow
        /// this member.
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return dropdown.List.DisplayMember;
            }

            set
            {
                dropdown.List.DisplayMember = value;
            }
        }

        /// <summary>
        /// Items added here go into the checked list. The native ComboBox item list stays empty,
        /// which is why the native drop-down has nothing to show.
        /// </summary>
        public CheckedListBox.ObjectCollection Items
        {
            get
            {
                return dropdown.List.Items;
            }
        }

        /// <summary>
        /// Hidden from the designer's property grid; these are read-only views onto the inner list.
        /// </summary>
        [Browsable(false)]
        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get
            {
                return dropdown.List.CheckedItems;
            }
        }

        [Browsable(false)]
        public CheckedListBox.CheckedIndexCollection CheckedIndices
        {
            get
            {
                return dropdown.List.CheckedIndices;
            }
        }

        /// <summary>
        /// The inner list uses SelectionMode.One, so this collection holds at most one item.
        /// </summary>
        [Browsable(false)]
        public ListBox.SelectedObjectCollection SelectedItems
        {
            get
            {
                return dropdown.List.SelectedItems;
            }
        }

        [Browsable(false)]
        public ListBox.SelectedIndexCollection SelectedIndices
        {
            get
            {
                return dropdown.List.SelectedIndices;
            }
        }

        /// <summary>
        /// Sorting applies to the inner list, so the indices passed to GetItemChecked or
        /// SetItemChecked refer to sorted positions when this is true.
        /// </summary>
        public bool Sorted
        {
            get
            {
                return dropdown.List.Sorted;
            }

            set
            {
                dropdown.List.Sorted = value;
            }
        }

        /// <summary>
        /// True when Text differs from the value it had when the drop-down form was last activated;
        /// Dropdown.ValueChanged does the comparison.
        /// </summary>
        [Browsable(false)]
        public bool ValueChanged
        {
            get
            {
                return dropdown.ValueChanged;
            }
        }

        #endregion

        #region FindString

        /// <summary>
        /// A start index of -1 makes the inner list search from the first item.
        /// </summary>
        public int FindString(string expression)
        {
            int index = -1;

            index = FindString(expression, -1);
            return index;
        }

        public int FindString(string expression, int startIndex)
        {
            int index = -1;

            // Start indices below -1 or above Items.Count are rejected before the inner list is
            // asked.
            if (startIndex < -1 || startIndex > this.Items.Count)
            {
                throw new ArgumentOutOfRangeException(argumentOutOfRangeProperty, argumentOutOfRangeException);
            }

            // ListBox.FindString returns the first item whose text begins with expression,
            // ignoring case, or -1 when none does.
            index = dropdown.List.FindString(expression, startIndex);
            return index;
        }

        public int FindStringExact(string expression)
        {
            int index = -1;

            index = FindStringExact(expression, -1);
            return index;
        }

        public int FindStringExact(string expression, int startIndex)
        {
            int index = -1;

            if (startIndex < -1 || startIndex > this.Items.Count)
            {
                throw new ArgumentOutOfRangeException(argumentOutOfRangeProperty, argumentOutOfRangeException);
            }

            // Like FindString, but the whole item text must match, ignoring case.
            index = dropdown.List.FindStringExact(expression, startIndex);
            return index;
        }

        #endregion

        #region UnusedValue

        public int GetUnusedValue()
        {
            int inx = 0;
        
            CCBoxItem item = null;
        
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i] != null && this.Items[i].GetType() == typeof(CCBoxItem))
                {
                    item = this.Items[i] as CCBoxItem;
                }
            }
        
            return inx;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                dropdown = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// base.OnDropDown raises the DropDown event first; DoDropDown then shows the custom form.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            DoDropDown();
        }

        private void DoDropDown()
        {
            // A second open request while the form is already showing does nothing.
            if (dropdown.Visible == false)
            {
                // The form is top-level, so its Location is in screen coordinates. The client area
                // is converted to screen coordinates and the form is placed right below the
                // control's full height.
                Rectangle rect = RectangleToScreen(this.ClientRectangle);
                dropdown.Location = new Point(rect.X, rect.Y + this.Size.Height);
                // Visible rows are the item count clamped to 1..MaxDropDownItems. With 20 items
                // and MaxDropDownItems 8 the list shows 8 rows; with no items it still shows one
                // empty row.
                int itemsToShow = dropdown.List.Items.Count;

                if (itemsToShow > MaxDropDownItems)
                {
                    itemsToShow = MaxDropDownItems;
                }
                else if (itemsToShow == 0)
                {
                    itemsToShow = 1;
                }

                // Height is rows times ItemHeight plus 2 pixels, e.g. ItemHeight 13 and 8 rows
                // give 106; width matches the combo.
                dropdown.Size   = new Size(this.Size.Width, (dropdown.List.ItemHeight * itemsToShow) + 2);
                // Shown with the combo as owner window. The activation that follows runs
                // Dropdown.OnActivated, which takes the snapshot that a rollback needs.
                dropdown.Show(this);
                // Scrolls the list back to its first item on every opening.
                dropdown.List.TopIndex = 0;
            }
        }

        /// <summary>
        /// Only the CCBoxEventArgs sent by Dropdown.CloseDropdown pass here. The native drop-down's
        /// own close notices therefore never raise DropDownClosed; it fires only when the custom
        /// form closes.
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            if (e is Dropdown.CCBoxEventArgs)
            {
                base.OnDropDownClosed(e);
            }
        }

        /// <summary>
        /// Down opens the custom drop-down and F2 opens the typing overlay. Any other key also
        /// opens the overlay and, for letter keys, inserts the letter.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            string keyValue = string.Empty;

            if(e.KeyCode == Keys.Down)
            {
                // DropDown subscribers receive null event args on this path.
                OnDropDown(null);
            }
            else if(e.KeyCode == Keys.F2)
            {
                ShowComboTextBox();
                e.Handled = true;
            }
            else
            {
                ShowComboTextBox();

                if (editBox != null)
                {
                    // Convert.ToString on a Keys value gives the enum name, so only A to Z have
                    // one-character names. Keys.A inserts "A", while Keys.D1 ("D1") or Keys.Space
                    // inserts nothing; the letter is always upper case, whatever Shift says.
                    keyValue = Convert.ToString(e.KeyCode);
                
                    if (string.IsNullOrEmpty(keyValue) == false && keyValue.Length == 1)
                    {
                        editBox.SelectedText = keyValue;
                        e.Handled            = true;
                    }
                }
            }

            // Handled is recomputed here and overrides the branches above. It is true unless Alt
            // is held or the key is Tab, Left, Right, Home or End, which are left to default
            // handling.
            e.Handled = e.Alt == false && e.KeyCode != Keys.Tab && (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Home && e.KeyCode != Keys.End);

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Every character is marked handled, so nothing typed reaches the combo's own text field.
        /// Text changes only through the overlay, the drop-down or code.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true;
            
            base.OnKeyPress(e);
        }

        #endregion

        #region ComboTextBox

        /// <summary>
        /// Builds a fresh borderless TextBox over the combo, seeds it with the current Text and
        /// selection, and gives it focus. Each call creates a new instance and stores it in
        /// editBox.
        /// </summary>
        private void ShowComboTextBox()
        {
            int bxStartPos   = 0;
            int bxStartLen   = 0;
            string txtBxText = string.Empty;

            txtBxText  = this.Text;
            bxStartPos = this.SelectionStart;
            bxStartLen = this.SelectionLength;

            Rectangle boundsRect = this.ClientRectangle;

            editBox          = new TextBox();
            editBox.Anchor   = AnchorStyles.Left | AnchorStyles.Right;
            editBox.BorderStyle  = BorderStyle.None;
            editBox.BackColor    = this.BackColor;
            editBox.ForeColor    = this.ForeColor;
            // Inset 3 pixels from the top-left, and 16 pixels narrower and 4 pixels shorter than
            // the client area.
            editBox.Location     = new Point(boundsRect.X + 3, boundsRect.Y + 3);
            editBox.Size         = new Size(boundsRect.Width - 16, boundsRect.Height - 4);
            editBox.Show();
            // As a child of the combo it is drawn over the combo's text area.
            this.Controls.AddRange(new Control[] { editBox });
            editBox.Text     = txtBxText;
            editBox.Focus();
            // Restores the caret and selection the combo had, so typing continues where the user
            // was.
            editBox.Select(bxStartPos, bxStartLen);
            editBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
            editBox.LostFocus += new EventHandler(TextBox_LostFocus);
        }

        /// <summary>
        /// Detaching with new delegate instances works because delegates compare equal when their
        /// target and method match.
        /// </summary>
        private void HideComboTextBox()
        {
            if (editBox != null)
            {
                editBox.KeyPress -= new KeyPressEventHandler(TextBox_KeyPress);
                editBox.LostFocus -= new EventHandler(TextBox_LostFocus);
                editBox.Text      = string.Empty;
                editBox.Dispose();
                editBox           = null;
            }
        }

        /// <summary>
        /// Losing focus closes the overlay without copying its text into the combo.
        /// </summary>
        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            HideComboTextBox();
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Return converts to character 13 and Keys.Escape to 27, the chars KeyPress
            // reports for those keys; any other char is left to the TextBox.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                ChangeComboBoxText();
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                if (editBox != null)
                {
                    HideComboTextBox();
                }
            }
        }

        #endregion

        #region Events2

        /// <summary>
        /// Commits the overlay: copies its text into Text and closes it. If the inner list's
        /// selected item is a CCBoxItem, that item is renamed to match.
        /// </summary>
        private void ChangeComboBoxText()
        {
            int selIndex      = 0;
            string txtBxValue = string.Empty;
            CCBoxItem cbItem  = null;

            if (editBox != null)
            {
                txtBxValue = editBox.Text;
            
                // An empty overlay is not committed and stays open.
                if (string.IsNullOrEmpty(txtBxValue) == false)
                {
                    this.Text = txtBxValue;
                    // Puts the caret at the end of the new text.
                    Select(txtBxValue.Length, 0);
                    HideComboTextBox();
                
                    // This reads the hiding SelectedIndex, which is the inner list's selection,
                    // not the native combo's.
                    selIndex = SelectedIndex;
                
                    if (selIndex >= 0)
                    {
                        cbItem = Items[selIndex] as CCBoxItem;
                
                        if (cbItem != null)
                        {
                            // Items of other types are not renamed; only Text changes for them.
                            cbItem.Name = txtBxValue;
                        }
                    }
                }
            }
        }

        #endregion

        #region Item Checking

        public bool GetItemChecked(int index)
        {
            // Indices below zero or above Items.Count throw here; otherwise the inner list
            // answers.
            if (index < 0 || index > this.Items.Count)
            {
                throw new ArgumentOutOfRangeException(argumentOutOfRangeProperty, argumentOutOfRangeException);
            }

            return dropdown.List.GetItemChecked(index);
        }

        public void SetItemChecked(int index, bool isChecked)
        {
            if (index < 0 | index > this.Items.Count)
            {
                throw new ArgumentOutOfRangeException(argumentOutOfRangeProperty, argumentOutOfRangeException);
            }

            dropdown.List.SetItemChecked(index, isChecked);
            // After the change, Text shows the inner list's selected item, not the checked items;
            // with no selection it becomes empty.
            Text = dropdown.GetSelectedItemText();
        }

        /// <summary>
        /// Checks or unchecks every item of the inner list. Unlike SetItemChecked, it leaves Text
        /// as it is.
        /// </summary>
        public void SetAllItemsChecked(bool isChecked)
        {
            if (this.Items.Count > 0)
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    dropdown.List.SetItemChecked(i, isChecked);
                }
            }
        }

        public CheckState GetItemCheckState(int index)
        {
            if (index < 0 || index > this.Items.Count)
            {
                throw new ArgumentOutOfRangeException(argumentOutOfRangeProperty, argumentOutOfRangeException);
            }

            return dropdown.List.GetItemCheckState(index);
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index > this.Items.Count)
            {
                throw new ArgumentOutOfRangeException(argumentOutOfRangeProperty, argumentOutOfRangeException);
            }

            dropdown.List.SetItemCheckState(index, state);
            // Refreshes Text from the selected item, just as SetItemChecked does.
            Text = dropdown.GetSelectedItemText();
        }

        #endregion

        #region SelectedIndex

        /// <summary>
        /// Read from and written to the inner list. The setter ignores values outside
        /// 0..Items.Count-1, -1 included, so it cannot clear the selection.
        /// </summary>
        public new int SelectedIndex
        {
            get
            {
                return dropdown.List.SelectedIndex;
            }

            set
            {
                if (value >= 0 && value < this.Items.Count)
                {
                    dropdown.List.SelectedIndex = value;
                }
            }
        }

        #endregion

        #region SelectedItem

        public new object SelectedItem
        {
            get
            {
                return dropdown.List.SelectedItem;
            }

            set
            {
                dropdown.List.SelectedItem = value;
            }
        }

        #endregion

        #region Events3

        /// <summary>
        /// Raised by Dropdown whenever the inner list raises ItemCheck, with the list as sender.
        /// </summary>
        public event ItemCheckEventHandler ItemCheck;

        /// <summary>
        /// These hide the ComboBox events. Dropdown raises them from the inner list's events, not
        /// from the native combo.
        /// </summary>
        public new event EventHandler SelectedIndexChanged;

        public new event EventHandler SelectedValueChanged;

        public new event EventHandler SelectionChangeCommitted;

        #endregion

        #region Dropdown

        /// <summary>
        /// Top-level, borderless form used as the drop-down. It holds the CheckedListBox, the
        /// rollback snapshot and the open/closed flag, and pushes results back to the owning
        /// PrideRio.
        /// </summary>
        internal class Dropdown : Form
        {
            /// <summary>
            /// One check state per item, captured in OnActivated and used by CloseDropdown(false)
            /// to undo changes.
            /// </summary>
            private bool[] checkedStateArr;
            private PrideRio comboBoxParent;
            private CustomCheckedListBox checkedListBox;
            /// <summary>
            /// True while the form is closed. OnActivated clears it and CloseDropdown sets it, so
            /// each opening is closed at most once.
            /// </summary>
            private bool dropdownClosed = true;
            /// <summary>
            /// The combo's Text at activation time, compared by ValueChanged.
            /// </summary>
            private string oldStrValue   = string.Empty;

            /// <summary>
            /// The list is docked to fill the form, so the size DoDropDown gives the form becomes
            /// the list's size. The manual start position lets DoDropDown's Location take effect.
            /// </summary>
            private void InitializeComponent()
            {
                this.checkedListBox = new CustomCheckedListBox();
                this.SuspendLayout();
                // 
                // checkedListBox
                // 
                this.checkedListBox.BorderStyle  = System.Windows.Forms.BorderStyle.None;
                this.checkedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
                this.checkedListBox.FormattingEnabled = true;
                this.checkedListBox.Location = new System.Drawing.Point(0, 0);
                this.checkedListBox.Name = "checkedListBox";
                this.checkedListBox.Size = new System.Drawing.Size(47, 15);
                this.checkedListBox.TabIndex = 0;
                // 
                // Dropdown
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(47, 16);
                this.ControlBox = false;
                this.Controls.Add(this.checkedListBox);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.MinimizeBox = false;
                this.Name = "comboBoxParent";
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                this.ResumeLayout(false);
            }

            /// <summary>
            /// The parent combo is stored before InitializeComponent runs; afterwards the list's
            /// events are routed to the handlers that re-raise them on the combo.
            /// </summary>
            public Dropdown(PrideRio comboBoxParent) : base()
            {
                this.comboBoxParent = comboBoxParent;
                this.InitializeComponent();
                // Keeps the drop-down form out of the taskbar.
                this.ShowInTaskbar = false;
                this.checkedListBox.ItemCheck += new ItemCheckEventHandler(this.checkedListBox_ItemCheck);
                this.checkedListBox.SelectedIndexChanged += new EventHandler(this.checkedListBox_SelectedIndexChanged);
                this.checkedListBox.SelectedValueChanged += new EventHandler(this.checkedListBox_SelectedValueChanged);
            }

            ~Dropdown() 
            {
                this.checkedListBox.Dispose();
                this.checkedListBox = null;
            }

            /// <summary>
            /// Setting it colours the combo and the list; getting it reads the combo. The form's
            /// own inherited BackColor is not touched.
            /// </summary>
            public new Color BackColor
            {
                get
                {
                    return comboBoxParent.BackColor;
                }

                set
                {
                    comboBoxParent.BackColor = value;
                    checkedListBox.BackColor = value;
                }
            }

            public new Color ForeColor
            {
                get
                {
                    return comboBoxParent.ForeColor;
                }

                set
                {
                    comboBoxParent.ForeColor = value;
                    checkedListBox.ForeColor = value;
                }
            }

            /// <summary>
            /// Compares the combo's current Text with oldStrValue from the last activation.
            /// </summary>
            public bool ValueChanged
            {
                get
                {
                    bool flag   = false;
                    string value  = string.Empty;

                    value = comboBoxParent.Text;

                    if (oldStrValue.Length > 0 && value.Length > 0)
                    {
                        // When both strings are non-empty, CompareTo uses a culture-sensitive
                        // comparison, so any difference it ranks as unequal counts as a change.
                        flag = !(oldStrValue.CompareTo(value) == 0);
                    }
                    else
                    {
                        // When at least one side is empty, only the lengths are compared. Old ""
                        // and new "A" give 0 versus 1, a change; both empty give no change.
                        flag = !(oldStrValue.Length == value.Length);
                    }

                    return flag;
                }
            }

            /// <summary>
            /// PrideRio forwards its item, check and selection members here. The setter only swaps
            /// the reference: the new list is not added to the form and gets none of the handlers
            /// wired in the constructor.
            /// </summary>
            public CustomCheckedListBox List
            {
                get
                {
                    return checkedListBox;
                }

                set
                {
                    checkedListBox = value;
                }
            }

            /// <summary>
            /// Returns the text of the inner list's selected item, formatted by GetItemText, or an
            /// empty string when nothing is selected.
            /// </summary>
            public string GetSelectedItemText()
            {
                string returnvalue = string.Empty;

                if (checkedListBox.SelectedItem != null)
                {
                    returnvalue = checkedListBox.GetItemText(checkedListBox.SelectedItem);
                }

                return returnvalue;
            }

            /// <summary>
            /// Joins the texts of the checked items with the parent's ValueSeparator. Checked "A"
            /// and "B" with ", " build "A, B, ", then the trailing separator is cut to give "A, B";
            /// no checked items give an empty string.
            /// </summary>
            public string GetCheckedItemsStringValue()
            {
                StringBuilder stringBuilder = new StringBuilder("");

                for (int i = 0; i < checkedListBox.CheckedItems.Count; i++)
                {
                    stringBuilder.Append(checkedListBox.GetItemText(checkedListBox.CheckedItems[i])).Append(comboBoxParent.ValueSeparator);
                }

                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Remove(stringBuilder.Length - (comboBoxParent.ValueSeparator).Length, (comboBoxParent.ValueSeparator).Length);
                }

                return stringBuilder.ToString();
            }

            /// <summary>
            /// True keeps the changes, sets the combo text to the selected item and raises
            /// SelectionChangeCommitted. False restores the check states saved in OnActivated.
            /// </summary>
            public void CloseDropdown(bool enactChanges)
            {
                // A call made while the form is already closed does nothing.
                if (dropdownClosed == false)
                {
                    if (enactChanges)
                    {
                        comboBoxParent.SelectedIndex = -1;
                        // On commit, the combo shows the selected item's text with the caret at
                        // its end, and then SelectionChangeCommitted is raised.
                        comboBoxParent.Text = GetSelectedItemText();
                        comboBoxParent.Select(comboBoxParent.Text.Length, 0);
                        checkedListBox_SelectionChangeCommitted(checkedListBox, EventArgs.Empty);
                    }
                    else
                    {
                        // On rollback, each item's check state is restored from the snapshot taken
                        // in OnActivated. This expects the same item count as at activation.
                        for (int i = 0; i < checkedListBox.Items.Count; i++)
                        {
                            checkedListBox.SetItemChecked(i, checkedStateArr[i]);
                        }
                    }

                    // The flag is set before Focus and Hide, so any further CloseDropdown,
                    // including one from the deactivation they can cause, returns at once.
                    dropdownClosed = true;
                    comboBoxParent.Focus();
                    this.Hide();
                    // PrideRio.OnDropDownClosed lets only CCBoxEventArgs through, so this is how
                    // DropDownClosed reaches subscribers.
                    comboBoxParent.OnDropDownClosed(new CCBoxEventArgs(null, false));
                }
            }

            /// <summary>
            /// Each activation clears the closed flag and snapshots Text and every item's check
            /// state, for ValueChanged and for rollback.
            /// </summary>
            protected override void OnActivated(EventArgs e)
            {
                base.OnActivated(e);
                dropdownClosed  = false;
                oldStrValue     = comboBoxParent.Text;
                checkedStateArr = new bool[checkedListBox.Items.Count];

                for(int i = 0; i < checkedListBox.Items.Count; i++)
                {
                    checkedStateArr[i] = checkedListBox.GetItemChecked(i);
                }
            }

            /// <summary>
            /// Return and Escape in the list arrive here with CCBoxEventArgs that carry commit or
            /// rollback. An ordinary deactivation, such as a click outside the form, carries plain
            /// args and commits.
            /// </summary>
            protected override void OnDeactivate(EventArgs e)
            {
                base.OnDeactivate(e);

                if (e is CCBoxEventArgs eventArgs)
                {
                    this.CloseDropdown(eventArgs.AssignValues);
                }
                else
                {
                    this.CloseDropdown(true);
                }
            }

            private void checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
            {
                // The null check skips raising the event when nobody subscribed to
                // PrideRio.ItemCheck.
                if(comboBoxParent.ItemCheck != null)
                {
                    comboBoxParent.ItemCheck(sender, e);
                }
            }

            private void checkedListBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (comboBoxParent.SelectedItems != null)
                {
                    // There is no null check here. With no subscriber, the invocation throws
                    // NullReferenceException, and the empty catch absorbs that along with any
                    // exception a handler throws; the SelectedValueChanged handler below works the
                    // same way.
                    try
                    {
                        comboBoxParent.SelectedIndexChanged(sender, e);
                    }
                    catch
                    {
                    }
                }
            }

            private void checkedListBox_SelectedValueChanged(object sender, EventArgs e)
            {
                if (comboBoxParent.SelectedItems != null)
                {
                    try
                    {
                        comboBoxParent.SelectedValueChanged(sender, e);
                    }
                    catch
                    {
                    }
                }
            }

            private void checkedListBox_SelectionChangeCommitted(object sender, EventArgs e)
            {
                // Raised only when PrideRio.SelectionChangeCommitted has a subscriber;
                // CloseDropdown calls this on commit.
                if (comboBoxParent.SelectedItems != null && comboBoxParent.SelectionChangeCommitted != null)
                {
                    comboBoxParent.SelectionChangeCommitted(sender, e);
                }
            }

            /// <summary>
            /// Marks events as coming from this control. AssignValues chooses commit or rollback in
            /// OnDeactivate, and PrideRio.OnDropDownClosed forwards only this type; the wrapped
            /// EventArgs is null in every use shown.
            /// </summary>
            internal class CCBoxEventArgs : EventArgs
            {
                private bool assignValues = false;
                private EventArgs           e;

                public bool AssignValues
                {
                    get
                    {
                        return assignValues;
                    }

                    set
                    {
                        assignValues = value;
                    }
                }

                public EventArgs EventArgs
                {
                    get
                    {
                        return e;
                    }

                    set
                    {
                        e = value;
                    }
                }

                public CCBoxEventArgs(EventArgs e, bool assignValues) : base()
                {
                    this.e              = e;
                    this.assignValues    = assignValues;
                }
            }
            
            /// <summary>
            /// The list inside the drop-down form. It turns Return, Escape, F2 and Delete into
            /// commit, rollback, rename and combo key handling, and hosts a rename overlay over the
            /// selected row.
            /// </summary>
            internal class CustomCheckedListBox : CheckedListBox
            {
                #region Declarations
                /// <summary>
                /// Index of the item the rename overlay works on; -1 until a click, a double-click
                /// or ShowTextBox sets it.
                /// </summary>
                private int curSelIndex = -1;
                /// <summary>
                /// The rename overlay, non-null only while it is shown.
                /// </summary>
                TextBox editBox;
                #endregion

                public CustomCheckedListBox() : base()
                {
                    // Single selection, so SelectedIndex names the one item that the commit text
                    // and the rename refer to.
                    SelectionMode        = SelectionMode.One;
                    HorizontalScrollbar  = true;
                }

                protected override void OnKeyDown(KeyEventArgs e)
                {
                    // Parent is the Dropdown form the list is docked in. OnDeactivate is called
                    // directly with CCBoxEventArgs: true for Return (commit), false for Escape
                    // (rollback).
                    if (e.KeyCode == Keys.Return)
                    {
                        ((Dropdown)this.Parent).OnDeactivate(new CCBoxEventArgs(null, true));
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        ((Dropdown)this.Parent).OnDeactivate(new CCBoxEventArgs(null, false));
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.F2)
                    {
                        // F2 opens the rename overlay on the selected row.
                        ShowTextBox();
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Delete)
                    {
                        ((Dropdown)this.Parent).comboBoxParent.OnKeyDown(e);
                        // Delete was handed to the combo's OnKeyDown above; since it is neither
                        // Down nor F2, it opens the combo's typing overlay there.
                        e.Handled = true;
                    }

                    // base runs for every key, so KeyDown subscribers still see these keys,
                    // already marked handled.
                    base.OnKeyDown(e);
                }

                protected override void OnMouseMove(MouseEventArgs e)
                {
                    base.OnMouseMove(e);
                }

                /// <summary>
                /// curSelIndex, which GetSelectedItem reads, is updated by clicks, double-clicks
                /// and when the editor opens.
                /// </summary>
                protected override void OnClick(EventArgs e)
                {
                    int selIndex = 0;

                    base.OnClick(e);
                    selIndex = this.SelectedIndex;

                    // curSelIndex moves only to a real selection; a click that leaves nothing
                    // selected keeps the previous index.
                    if (selIndex >= 0 && selIndex != curSelIndex)
                    {
                        curSelIndex = selIndex;
                    }
                }

                protected override void OnDoubleClick(EventArgs e)
                {
                    int selIndex = 0;

                    base.OnDoubleClick(e);

                    selIndex = this.SelectedIndex;

                    // A double-click on a selected row records that row and opens the rename
                    // overlay on it.
                    if (selIndex >= 0)
                    {
                        curSelIndex = selIndex;
                        ShowTextBox();
                    }
                }

                /// <summary>
                /// Overlays a borderless TextBox on the selected row, seeded with the row's text
                /// and fully selected so typing replaces it. With no selection nothing happens.
                /// </summary>
                private void ShowTextBox()
                {
                    int selIndex      = 0;
                    int itemHeight    = 0;
                    string itemName   = string.Empty;

                    selIndex = this.SelectedIndex;

                    if (selIndex >= 0)
                    {
                        curSelIndex = selIndex;
                        itemName = this.GetItemText(Items[selIndex]);
                        Rectangle boundsRect = this.GetItemRectangle(selIndex);
                        itemHeight           = this.GetItemHeight(selIndex);

                        // The overlay starts itemHeight + 4 pixels into the row and is that much
                        // narrower. Item height 13 and a 120-pixel row give an editor at X+17, 103
                        // pixels wide.
                        int margin     = itemHeight + 4;
                        editBox        = new TextBox();
                        editBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                        editBox.BorderStyle  = BorderStyle.None;
                        editBox.BackColor    = this.BackColor;
                        editBox.ForeColor    = this.ForeColor;
                        editBox.Location     = new Point(boundsRect.X + margin, boundsRect.Y);
                        editBox.Size         = new Size(boundsRect.Width - margin, boundsRect.Height);
                        editBox.Show();
                        this.Controls.AddRange(new Control[] { editBox });
                        editBox.Text     = itemName;
                        editBox.Focus();
                        editBox.SelectAll();
                        editBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
                        editBox.LostFocus += new EventHandler(TextBox_LostFocus);
                    }
                }

                /// <summary>
                /// Writes the overlay text into the CCBoxItem at curSelIndex, mirrors it into the
                /// combo's Text, closes the overlay and returns true. With no overlay, or an item
                /// of another type, it returns false and the overlay stays open.
                /// </summary>
                private bool ChangeItemText()
                {
                    bool returnvalue      = false;
                    CCBoxItem selectedItem = null;

                    if (editBox != null)
                    {
                        selectedItem = this.GetSelectedItem();

                        if (selectedItem != null)
                        {
                            selectedItem.Name = editBox.Text;
                            ((Dropdown)this.Parent).comboBoxParent.Text = selectedItem.Name;
                            HideTextBox();
                            returnvalue = true;
                        }
                    }

                    return returnvalue;
                }

                /// <summary>
                /// Detaches the handlers and disposes the overlay, which also takes it out of
                /// Controls.
                /// </summary>
                private void HideTextBox()
                {
                    if (editBox != null)
                    {
                        editBox.KeyPress -= new KeyPressEventHandler(TextBox_KeyPress);
                        editBox.LostFocus -= new EventHandler(TextBox_LostFocus);
                        editBox.Dispose();
                        editBox           = null;
                    }
                }

                /// <summary>
                /// Focus leaving the overlay closes it without renaming.
                /// </summary>
                private void TextBox_LostFocus(object sender, EventArgs e)
                {
                    HideTextBox();
                }

                private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
                {
                    CCBoxItem selectedItem = null;

                    // Return renames the item; ChangeItemText's result is not checked here.
                    if (e.KeyChar == Convert.ToChar(Keys.Return))
                    {
                        ChangeItemText();
                    }
                    else if (e.KeyChar == Convert.ToChar(Keys.Escape))
                    {
                        // Escape puts the item's current Name back and closes the overlay; for
                        // items that aren't CCBoxItem, the overlay stays open.
                        if (editBox != null)
                        {
                            selectedItem = this.GetSelectedItem();

                            if (selectedItem != null)
                            {
                                editBox.Text = selectedItem.Name;
                                HideTextBox();
                            }
                        }
                    }
                }

                /// <summary>
                /// Returns the item at curSelIndex when its type is exactly CCBoxItem, so
                /// subclasses give null, and an index of -1 also gives null.
                /// </summary>
                internal CCBoxItem GetSelectedItem()
                {
                    int selIndex      = 0;
                    CCBoxItem cbItem  = null;

                    selIndex = curSelIndex;

                    if (selIndex >= 0 && this.Items != null && this.Items[selIndex].GetType() == typeof(CCBoxItem))
                    {
                        cbItem = this.Items[selIndex] as CCBoxItem;
                    }

                    return cbItem;
                }
            }
        }

        #endregion
    }
}
