/*
 * Static helpers for list views that add, check, remove and copy items and find the column under
 * the mouse. Adding uses the entry text as the item's Name, which is the key that the duplicate
 * check and RemoveItemByKey look up. Every helper except CreateClone and GetSelectedListColumn
 * refreshes the view after a change.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Trackhound
{
    public class ListViewExtensions
    {
        public static void AddItem(ListView listView, string entry, int imageIndex, bool checkedValue)
        {
            ListViewItem itemToAdd;

            if (string.IsNullOrEmpty(entry) == false)
            {
                // Null or empty entries are ignored. An entry that is already present as a key is
                // skipped, so adding the same text twice leaves one item.
                if (listView.Items.ContainsKey(entry) == false)
                {
                    itemToAdd = new ListViewItem(new string[] { entry });
                    itemToAdd.Name = entry;
                    itemToAdd.ImageIndex = imageIndex;
                    itemToAdd.Checked = checkedValue;

                    itemToAdd = listView.Items.Add(itemToAdd);
                    listView.Refresh();
                }

                itemToAdd = null;
            }
        }

        /// <summary>
        /// Works like AddItem and also stores tagValue in the item's Tag.
        /// </summary>
        public static void AddItem2(ListView listView, string entry, string tagValue, int imageIndex, bool checkedValue)
        {
            ListViewItem itemToAdd;

            if (string.IsNullOrEmpty(entry) == false)
            {
                if (listView.Items.ContainsKey(entry) == false)
                {
                    itemToAdd = new ListViewItem(new string[] { entry });
                    itemToAdd.Name = entry;
                    itemToAdd.Tag = tagValue;
                    itemToAdd.ImageIndex = imageIndex;
                    itemToAdd.Checked = checkedValue;

                    itemToAdd = listView.Items.Add(itemToAdd);
                    listView.Refresh();
                }

                itemToAdd = null;
            }
        }

        public static void SelectAllItems(ListView listView, bool checkState)
        {
            if (listView.Items.Count > 0)
            {
                // Check states change only when the view shows check boxes. The refresh runs
                // either way.
                if (listView.CheckBoxes == true)
                {
                    foreach (ListViewItem tmpItem in listView.Items)
                    {
                        tmpItem.Checked = checkState;
                    }
                }

                listView.Refresh();
            }
        }

        public static void RemoveSelectedItems(ListView listView)
        {
            if (listView.Items.Count > 0 && listView.SelectedItems.Count > 0)
            {
                foreach (ListViewItem tmpItem in listView.SelectedItems)
                {
                    tmpItem.Remove();
                }

                listView.Refresh();
            }
        }

        public static void RemoveItemByKey(ListView listView, string keyName)
        {
            if (string.IsNullOrEmpty(keyName) == false && 
                listView.Items.Count > 0 &&
                listView.Items.ContainsKey(keyName))
            {
                // Removes the item whose Name matches keyName. For items added through AddItem,
                // that is the entry text.
                listView.Items.RemoveByKey(keyName);
                listView.Refresh();
            }
        }

        public static void CreateClone(ListView sourceListView, ref ListView targetListView)
        {
            foreach (ListViewItem item in sourceListView.Items)
            {
                // Each item is cloned and appended, so items already in the target stay in place
                // and the source list is left untouched.
                targetListView.Items.Add((ListViewItem)item.Clone());
            }
        }

        // The column at the current mouse position
        public static int GetSelectedListColumn(ListView listView)
        {
            int columnSelection = 0;
            Point pointedAt;
            ListViewHitTestInfo hitTest;

            // Get the position of the mouse cursor
            pointedAt = listView.PointToClient(Control.MousePosition);

            // Test which subitem was clicked
            hitTest = listView.HitTest(pointedAt);

            // Returns the index of the subitem under the cursor, where 0 is the item's own text
            // column. When no item is under the cursor, the result stays 0.
            if (hitTest.Item != null && hitTest.Item.SubItems != null)
            {
                columnSelection = hitTest.Item.SubItems.IndexOf(hitTest.SubItem);
            }

            return columnSelection;
        }
    }
}
