/*
 * Extension methods that keep ListView items keyed by their text, check or uncheck all items,
 * remove items by selection or key, copy items into another ListView, and find the column under
 * the mouse pointer. Items added here get a Name equal to their text, the key that ContainsKey and
 * RemoveByKey look up.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Trackhound
{
   public static class ListViewExtensions
   {
      public static void AddItem(this ListView listView,
                                 string entry,
                                 int imageIndex,
                                 bool checkedValue)
      {
         // Keys compare without regard to case, so after "Readme" is listed, "README" is skipped;
         // null or empty entries are skipped too.
         if (!string.IsNullOrEmpty(entry) && !listView.Items.ContainsKey(entry))
         {
            ListViewItem item = new ListViewItem(new string[] { entry });
            item.Name = entry;
            item.ImageIndex = imageIndex;
            item.Checked = checkedValue;
            item = listView.Items.Add(item);
            listView.Refresh();
            item = null;
         }
      }

      public static void AddItem2(this ListView listView,
                                  string entry,
                                  string tagValue,
                                  int imageIndex,
                                  bool checkedValue)
      {
         // Same duplicate and empty-entry rule as AddItem, with tagValue stored in Tag.
         if (!string.IsNullOrEmpty(entry) && !listView.Items.ContainsKey(entry))
         {
            ListViewItem item = new ListViewItem(new string[] { entry });
            item.Name = entry;
            item.Tag = tagValue;
            item.ImageIndex = imageIndex;
            item.Checked = checkedValue;
            item = listView.Items.Add(item);
            listView.Refresh();
            item = null;
         }
      }

      public static void SelectAllItems(this ListView listView,
                                        bool checkState)
      {
         if (listView.Items.Count > 0)
         {
            // Without CheckBoxes no item changes, but the list is still refreshed.
            if (listView.CheckBoxes)
            {
               foreach (ListViewItem item in listView.Items)
               {
                  item.Checked = checkState;
               }
            }
            listView.Refresh();
         }
      }

      public static void RemoveSelectedItems(this ListView listView)
      {
         if (listView.Items.Count > 0)
         {
            if (listView.SelectedItems.Count > 0)
            {
               foreach (ListViewItem item in listView.SelectedItems)
               {
                  item.Remove();
               }
               listView.Refresh();
            }
         }
      }

      public static void RemoveItemByKey(this ListView listView,
                                         string keyName)
      {
         if (!string.IsNullOrEmpty(keyName) && listView.Items.Count > 0)
         {
            // RemoveByKey removes the first item whose Name matches, again ignoring case.
            if (listView.Items.ContainsKey(keyName))
            {
               listView.Items.RemoveByKey(keyName);
               listView.Refresh();
            }
         }
      }

      /// <summary>
      /// The target gets copies appended to what it already holds; it is not cleared first.
      /// </summary>
      public static void CreateClone(this ListView sourceListView,
                                     ref ListView targetListView)
      {
         foreach (ListViewItem item in sourceListView.Items)
         {
            // Built anew rather than by Clone, which on Mono leaves the copy's subitems owned by
            // the original item, so they would be placed where the original row stands.
            ListViewItem copy = new ListViewItem(item.Text, item.ImageIndex);
            // Starts at 1 because subitem 0 is the item's own text, already set by the
            // constructor; later subitems keep their text, colours and font.
            for (int index = 1; index < item.SubItems.Count; index++)
            {
               ListViewItem.ListViewSubItem subItem = item.SubItems[index];
               copy.SubItems.Add(subItem.Text, subItem.ForeColor, subItem.BackColor, subItem.Font);
            }
            copy.Name = item.Name;
            copy.Tag = item.Tag;
            copy.Checked = item.Checked;
            targetListView.Items.Add(copy);
         }
      }

      public static int GetSelectedListColumn(this ListView listView)
      {
         int column =0;
         // Uses the pointer position at call time, turned into client coordinates, not any event's
         // location.
         Point pt = listView.PointToClient(Control.MousePosition);
         ListViewHitTestInfo hitTestInfo = listView.HitTest(pt);
         if(hitTestInfo.Item != null)
         {
            if (hitTestInfo.Item.SubItems != null)
            {
               // Gives the index of the subitem under the pointer; stays 0 when no item is hit,
               // and is -1 when an item is hit but SubItem is not in its collection.
               column = hitTestInfo.Item.SubItems.IndexOf(hitTestInfo.SubItem);
            }
         }

         return column;
      }
   }
}
