using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using teltabex.display;
using teltabex.mvc;

namespace teltabex.assistants.ui.comps
{
    /// <summary>
    /// A list of items, one per element of its data source. Items are made from the item class registered
    /// for the list's path (MVCCharge.registerListItem, standing in for the item prefab), named "item0",
    /// "item1"...; a new data source gets new rows, so that none keeps the state of earlier data.
    /// </summary>
    public class WList : DisplayObject
    {
        private List<WListItem> m_items = new List<WListItem>();
        private int m_selectedIndex = -1;
        private Action<WListItem> m_onItemSelected;

        public List<WListItem> items
        {
            get { return m_items; }
        }

        public int numItems
        {
            get { return m_items.Count; }
        }

        public WListItem selection
        {
            get { return m_selectedIndex >= 0 && m_selectedIndex < m_items.Count ? m_items[m_selectedIndex] : null; }
        }

        /// <summary>
        /// -1 for none. Setting the index of an item selects it and tells the listeners.
        /// </summary>
        public int selectedIndex
        {
            get { return m_selectedIndex; }
            set
            {
                if (value >= 0 && value < m_items.Count)
                {
                    m_items[value].selected = true;
                    return;
                }
                WListItem old = selection;
                m_selectedIndex = value;
                if (old != null)
                {
                    old.selected = false;
                }
            }
        }

        public void addItemSelectedListener(Action<WListItem> callback)
        {
            m_onItemSelected += callback;
        }

        internal void onItemSelected(WListItem item)
        {
            WListItem old = selection;
            if (old == item)
            {
                return;
            }
            m_selectedIndex = item.index;
            if (old != null)
            {
                old.selected = false;
            }
            if (m_onItemSelected != null)
            {
                m_onItemSelected(item);
            }
        }

        public void setDataSource(IList source)
        {
            selectedIndex = -1;
            foreach (WListItem old in m_items)
            {
                old.dispose();
            }
            m_items.Clear();
            for (int i = 0; i < source.Count; i++)
            {
                WListItem item = _createItem(i);
                item.m_index = i;
                m_items.Add(item);
                _arrange(item, i);
                item.data = source[i];
            }
        }

        private WListItem _createItem(int i)
        {
            GameObject go = new GameObject("item" + i);
            go.transform.SetParent(transform, false);
            Type itemClass = MVCCharge.Instance.getListItemClass(_path());
            if (itemClass == null)
            {
                throw new Exception("No item class registered for the list " + _path());
            }
            WListItem item = (WListItem)go.AddComponent(itemClass);
            item.m_list = this;
            return item;
        }

        /// <summary>
        /// The names from the window that holds the list down to the list, e.g. "BagWindow/listItems".
        /// </summary>
        private string _path()
        {
            string path = name;
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                path = t.name + "/" + path;
                if (t.GetComponent<WWindow>() != null)
                {
                    break;
                }
            }
            return path;
        }

        protected virtual void _arrange(WListItem item, int i)
        {
        }
    }
}
