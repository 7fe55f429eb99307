/*
 * Shows the counts of four bag items and opens an item info popup for each. Init maps item ids
 * 101, 102, 103 and 3 to their buttons, and each click opens the popup with that id as a string.
 * Open asks BagComponent for bag data; when the AllBagInfo reply arrives it is stored and the four
 * Amount labels are refreshed. A ChangeWindow broadcast toggles this window when it names
 * Win_Pocket and closes it when it names any other window.
 */
using System.Collections.Generic;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.UI;
using ETModel;
using Google.Protobuf.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
[UIAttribute((int) WinEnum.Win_Pocket, "Windows/UFlux/Pocket/Window_Pocket")]
    public class Window_Pocket : AWindow
    {
        [TransformPath("ScrollView_Pocket")] public Transform ScrollView_Pocket;
        [TransformPath("101")] public Button ItemBtn_101;
        [TransformPath("102")] public Button ItemBtn_102;
        [TransformPath("103")] public Button ItemBtn_103;
        [TransformPath("3")] public Button ItemBtn_3;
        public Dictionary<int, Button> ItemBtnDic;
        public Window_Pocket(string path) : base(path) 
        { }

        public Window_Pocket(Transform transform) : base(transform) 
        { }
        
        public override void Init()
        {
            base.Init();
            DataListenerTools.AddListener(DataListenerServer.GetService("ChangeWindow"), Msg.ChangeWindow, OnChangeWindowListener);
            ItemBtnDic = new Dictionary<int, Button>();
            ItemBtnDic.Add(101, ItemBtn_101);
            ItemBtnDic.Add(102, ItemBtn_102);
            ItemBtnDic.Add(103, ItemBtn_103);
            ItemBtnDic.Add(3, ItemBtn_3);
            foreach (var item in ItemBtnDic)
            {
                // Since C# 5 each foreach iteration has its own variable, so every button's lambda
                // sends its own key.
                item.Value.onClick.AddListener(() =>
                {
                    UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                    UIMessageData msg = new UIMessageData(WinMsg.ItemInfoMessage, item.Key.ToString());
                    UIManager.Inst.SendMessage(WinEnum.Win_Popout, msg);

                });
            }
            
            DataListenerTools.AddListener<RepeatedField<ItemInfo>>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllBagInfo, (p) =>
            {
                BagComponent.Instance.ItemInfos = p;
                SetNumData();
            });
        }

        public override void Open()
        {
            base.Open();
            BagComponent.Instance.GetBagInfos();
        }

        public void SetNumData()
        {
            // Each button needs a child named Amount holding a Text; counts come from the
            // ItemInfos stored by the AllBagInfo listener.
            ItemBtn_101.transform.Find("Amount").GetComponent<Text>().text = BagComponent.Instance.GetItemNumByItemId(101).ToString();
            ItemBtn_102.transform.Find("Amount").GetComponent<Text>().text = BagComponent.Instance.GetItemNumByItemId(102).ToString();
            ItemBtn_103.transform.Find("Amount").GetComponent<Text>().text = BagComponent.Instance.GetItemNumByItemId(103).ToString();
            ItemBtn_3.transform.Find("Amount").GetComponent<Text>().text = BagComponent.Instance.GetItemNumByItemId(3).ToString();
        }

        /// <summary>
        /// o must be a boxed int window id, or the cast throws. Example: a broadcast of Win_Pocket
        /// closes this window if it is open and opens it if it is closed.
        /// </summary>
        private void OnChangeWindowListener(object o)
        {
            if ((int)o != (int)WinEnum.Win_Pocket)
            {
                if (IsOpen)
                {
                    Close();
                }
            }
            else
            {
                if (!IsOpen)
                {
                    Open();
                }
                else
                {
                    Close();
                }
            }
        }
    }
}
