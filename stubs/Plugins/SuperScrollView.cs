// Stand-in for SuperScrollView's LoopListView2: every item 0..count-1 is built through the caller's callback
// (no virtualisation) from a template child of the list's content, found by name and kept inactive; items
// dropped by a refresh go back to a pool and are handed out again.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SuperScrollView
{
    public class LoopListViewInitParam { }

    public class LoopListViewItem2 : Behaviour
    {
        public string ItemPrefabName { get; internal set; }
        public int ItemIndex { get; internal set; }
        public object UserObjectData { get; set; }
    }

    public class LoopListView2 : Behaviour
    {
        Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex;
        List<LoopListViewItem2> shown = new List<LoopListViewItem2>();
        readonly List<LoopListViewItem2> pool = new List<LoopListViewItem2>();
        List<Transform> templates;
        int count;

        /// <summary>Where items go: "Viewport/Content", else "Content", else the list itself.</summary>
        public Transform ContainerTrans => transform.Find("Viewport/Content") ?? transform.Find("Content") ?? transform;

        /// <summary>
        /// initParam is ignored here; SuperScrollView reads the list's tuning settings from it when
        /// one is given.
        /// </summary>
        public void InitListView(int itemTotalCount, Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex, LoopListViewInitParam initParam = null)
        {
            this.onGetItemByIndex = onGetItemByIndex;
            templates ??= ContainerTrans.Cast<Transform>().ToList();
            foreach (var t in templates) t.gameObject.SetActive(false);
            SetListItemCount(itemTotalCount);
        }

        /// <summary>
        /// resetPos is ignored here; in SuperScrollView true moves the list back to its first item,
        /// while false keeps the scroll position.
        /// </summary>
        public void SetListItemCount(int itemCount, bool resetPos = true)
        {
            count = itemCount;
            RefreshAllShownItem();
        }

        public void RefreshAllShownItem()
        {
            if (onGetItemByIndex == null) return;
            foreach (var item in shown) Drop(item);
            shown = new List<LoopListViewItem2>();
            for (int i = 0; i < count; i++)
            {
                var item = Build(i);
                if (item != null) shown.Add(item);
            }
        }

        public void RefreshItemByItemIndex(int itemIndex)
        {
            int at = shown.FindIndex(s => s.ItemIndex == itemIndex);
            if (at < 0 || onGetItemByIndex == null) return;
            int sibling = shown[at].transform.GetSiblingIndex();
            Drop(shown[at]);
            var item = Build(itemIndex);
            if (item == null) { shown.RemoveAt(at); return; }
            item.transform.SetSiblingIndex(sibling);
            shown[at] = item;
        }

        public LoopListViewItem2 NewListViewItem(string itemPrefabName)
        {
            var pooled = pool.FirstOrDefault(p => p.ItemPrefabName == itemPrefabName);
            if (pooled != null)
            {
                pool.Remove(pooled);
                pooled.transform.SetAsLastSibling();
                pooled.gameObject.SetActive(true);
                return pooled;
            }
            var template = templates?.FirstOrDefault(t => t != null && t.name == itemPrefabName);
            if (template == null) { Debug.LogError("LoopListView2 " + name + ": no item template " + itemPrefabName); return null; }
            var go = Instantiate(template.gameObject, ContainerTrans);
            go.name = itemPrefabName;
            go.SetActive(true);
            var item = go.GetComponent<LoopListViewItem2>() ?? go.AddComponent<LoopListViewItem2>();
            item.ItemPrefabName = itemPrefabName;
            return item;
        }

        LoopListViewItem2 Build(int index)
        {
            var item = onGetItemByIndex(this, index);
            if (item != null) item.ItemIndex = index;
            return item;
        }

        void Drop(LoopListViewItem2 item)
        {
            if (item == null) return;
            item.gameObject.SetActive(false);
            pool.Add(item);
        }
    }
}
