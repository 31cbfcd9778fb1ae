// Stand-in for the VB6 compatibility library (Microsoft.VisualBasic.Compatibility.VB6), which Mono does not have:
// the item data that VB6 list and combo boxes keep beside each item, and the list item that carries its own.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    public static class Support
    {
        private sealed class SameItem : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }

        private static readonly ConditionalWeakTable<Control, Dictionary<object, int>> itemData = new ConditionalWeakTable<Control, Dictionary<object, int>>();

        private static object ItemAt(Control control, int index)
        {
            return control is ComboBox ? ((ComboBox)control).Items[index] : ((ListBox)control).Items[index];
        }

        public static void SetItemData(Control control, int index, int data)
        {
            object item = ItemAt(control, index);
            if (item is ListBoxItem)
                ((ListBoxItem)item).ItemData = data;
            else
                itemData.GetValue(control, c => new Dictionary<object, int>(new SameItem()))[item] = data;
        }

        public static int GetItemData(Control control, int index)
        {
            object item = ItemAt(control, index);
            if (item is ListBoxItem)
                return ((ListBoxItem)item).ItemData;
            Dictionary<object, int> data;
            int value;
            return itemData.TryGetValue(control, out data) && data.TryGetValue(item, out value) ? value : 0;
        }
    }

    public class ListBoxItem
    {
        public string ItemString;
        public int ItemData;

        public ListBoxItem(string itemString, int itemData = 0)
        {
            ItemString = itemString;
            ItemData = itemData;
        }

        public override string ToString()
        {
            return ItemString;
        }
    }
}
