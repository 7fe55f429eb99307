/*
 * Shows the rewards ItemGetComponent sends: one line per item (its name and count) under a title; zero counts
 * are left out. Close hides it.
 */
using System.Collections.Generic;
using BDFramework.UFlux;
using BDFramework.UI;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
    [UI((int) WinEnum.Win_Get, "Windows/UFlux/Get/Window_Get")]
    public class Window_Get : AWindow
    {
        [TransformPath("Title")]
        private Text title;
        [TransformPath("Items")]
        private Transform items;
        [TransformPath("BtnClose")]
        private Button btnClose;

        public Window_Get(string path) : base(path)
        {
        }

        public override void Init()
        {
            base.Init();
            btnClose.onClick.AddListener(Close);
        }

        /// <summary>
        /// All four messages share Show and differ only in the title text they pass.
        /// </summary>
        [UIMessage((int) WinMsg.ShowGetItem)]
        private void OnShowGetItem(UIMessageData msg) => Show("获得奖励", msg);

        [UIMessage((int) WinMsg.ShowVipGetItem)]
        private void OnShowVipGetItem(UIMessageData msg) => Show("VIP奖励", msg);

        [UIMessage((int) WinMsg.PercentDrops)]
        private void OnPercentDrops(UIMessageData msg) => Show("概率掉落", msg);

        [UIMessage((int) WinMsg.KillDrops)]
        private void OnKillDrops(UIMessageData msg) => Show("击杀掉落", msg);

        private void Show(string text, UIMessageData msg)
        {
            title.text = text;
            // The child named Item is the template; every other child is a line from an earlier
            // show and is destroyed so that lines do not pile up.
            Transform template = items.Find("Item");
            foreach (Transform child in items)
            {
                // Object.Destroy takes effect at the end of the frame, so removing children while
                // looping over items does not disturb the loop.
                if (child != template) Object.Destroy(child.gameObject);
            }

            // The payload maps item id to count: {7: 3, 9: 0} yields one line named "7" that reads
            // the item's name plus " x3".
            foreach (var item in msg.GetData<Dictionary<int, int>>())
            {
                if (item.Value <= 0) continue;
                var line = Object.Instantiate(template.gameObject, items);
                line.name = item.Key.ToString();
                line.GetComponent<Text>().text = BagComponent.Instance.GetItemName(item.Key) + " x" + item.Value;
                // The clone copies the template's active state, so it is switched on here.
                line.SetActive(true);
            }
        }
    }
}
