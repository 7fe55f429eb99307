/*
 * Shows the player's Kuang holdings, the gold pool and a countdown to OpenTime, all filled from
 * server replies. The buy and sell buttons send Actor_BuyKuang and Actor_SellKuang. Their replies,
 * and Actor_ShowKuangData, come back through three proto listeners registered in Init.
 * ShowKuangData fills the totals and the countdown, then rebuilds the grid through
 * OpenKuangPlaneData; SetData rebuilds the same grid from a buy reply. Each list entry is labelled
 * with a random four-digit number. These numbers are kept per user in PlayerPrefs as a JSON list,
 * extended when the list grows and deleted after a sell so that fresh ones are drawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.UI;
using ETHotfix;
using ETModel;
using LitJson;
using SuperScrollView;
using UnityEngine;
using UnityEngine.UI;
using Msg = ETHotfix.Msg;
using SessionComponent = ETHotfix.SessionComponent;

namespace MeldaVex.UI
{
    [UI((int) WinEnum.Win_Kuang, "Windows/UFlux/Kuang/Window_Kuang")]
    public class Window_Kuang: AWindow
    {
        [TransformPath("BtnClose")] 
        private Button btnClose;
        [TransformPath("PromptPlane")]
        private Transform PromptPlane;
        [TransformPath("SellPlane")]
        private Transform SellPlane;
        [TransformPath("BtnGet")]
        private Button BtnGet;
        [TransformPath("BtnPrompt")]
        private Button BtnPrompt;
        [TransformPath("BtnSell")]
        private Button BtnSell;
        [TransformPath("MenuKuang/RedKuang/Gold")]
        private Text RedReward;
        [TransformPath("MenuKuang/RedKuang/Count")]
        private Text RedSum;
        [TransformPath("MenuKuang/YellowKuang/Gold")]
        private Text YellowReward;
        [TransformPath("MenuKuang/YellowKuang/Count")]
        private Text YellowSum;
        [TransformPath("MenuKuang/BlueKuang/Gold")]
        private Text BlueReward;
        [TransformPath("MenuKuang/BlueKuang/Count")]
        private Text BlueSum;
        [TransformPath("MenuKuang/GreenKuang/Gold")]
        private Text GreenReward;
        [TransformPath("MenuKuang/GreenKuang/Count")]
        private Text GreenSum;
        [TransformPath("AllGoldPool")]
        private Text AllGoldPool;
        [TransformPath("CountDown")]
        private Text CountDown;
        [TransformPath("SellPlane/red/Text")]
        private Text SellRed;
        [TransformPath("SellPlane/yellow/Text")] 
        private Text SellYellow;
        [TransformPath("SellPlane/blue/Text")] 
        private Text SellBlue;
        [TransformPath("SellPlane/green/Text")]
        private Text SellGreen;
        [TransformPath("SellPlane/stone/Text")]
        private Text SellStone;
        [TransformPath("SellPlane/All")]
        private Text SellAll;
        [TransformPath("ScrollView_Item")]
        private Transform ScrollView_Item;
        /// <summary>
        /// kuangItemInfos holds the server's entries and KuangId the display numbers, matched index
        /// for index; the list view shows them in rows of four.
        /// </summary>
        private LoopListView2 kuangListView2;
        List<int> kuangItemInfos;
        private List<int> KuangId;
        /// <summary>
        /// IsInit selects InitListView for the first fill and SetListItemCount afterwards;
        /// IsTimeInit allows only one countdown coroutine to run at a time.
        /// </summary>
        bool IsInit=false;
        private bool IsTimeInit;
        private int TimeCount;
        private bool isRefresh;
        public Window_Kuang(string path) : base(path)
        {
        }

        public Window_Kuang(Transform transform) : base(transform)
        {
        }

        public override void Init()
        {
            base.Init();
            kuangListView2 = this.ScrollView_Item.GetComponent<LoopListView2>();
            kuangItemInfos = new List<int>();
            btnClose.onClick.AddListener(() =>
            {
                this.Close();
            });
            PromptPlane.gameObject.SetActive(false);
            SellPlane.gameObject.SetActive(false);
            // Tapping anywhere on the prompt plane hides it again.
            PromptPlane.GetComponent<Button>().onClick.AddListener(() => { PromptPlane.gameObject.SetActive(false); });
            // The reward button inside the sell summary only hides that summary; it sends no
            // request.
            SellPlane.Find("BtnGetReward").GetComponent<Button>().onClick.AddListener(GetReward);
            BtnPrompt.onClick.AddListener(()=>{PromptPlane.gameObject.SetActive(true);});
            BtnGet.onClick.AddListener(BuyKuang);
            BtnSell.onClick.AddListener(() =>
            {
                isRefresh = true;
                Actor_SellKuang sellKuang = new Actor_SellKuang();
                SessionComponent.Instance.Session.Send(sellKuang);
                isRefresh = false;
            });
            DataListenerTools.AddListener<Actor_ShowKuangData>(DataListenerComponent.Instance.ProtoDataListenerServer,Msg.KuangData,ShowKuangData);
            DataListenerTools.AddListener<Actor_BuyKuang>(DataListenerComponent.Instance.ProtoDataListenerServer,Msg.BuyKuang,BuyKuangData);
            DataListenerTools.AddListener<Actor_SellKuang>(DataListenerComponent.Instance.ProtoDataListenerServer,Msg.SellKuang,SellKuangData);
        }

        void SellKuangData(Actor_SellKuang message)
        {
            if (message.Error != 0)
            {
                FlyingComponent.Instance.ShowTips(message.Message);
                return;
            }
            SellPlane.gameObject.SetActive(true);
            SellRed.text = $"x {message.RedSum} = {message.Red}";
            SellYellow.text = $"x {message.YellowSum} = {message.Yellow}";
            SellBlue.text = $"x {message.BlueSum} = {message.Blue}";
            SellGreen.text = $"x {message.GreenSum} = {message.Green}";
            SellStone.text = $"x {message.StoneSum} = {message.Stone}";
            SellAll.text = $"总价值：{message.AllSellGold}";
            // Deleting the stored numbers before requesting fresh data makes OpenKuangPlaneData
            // draw a new number for every entry in the reply.
            PlayerPrefs.DeleteKey("KuangId_"+UserComponent.Instance.User.UserId);
            Actor_ShowKuangData KuangData = new Actor_ShowKuangData();
            SessionComponent.Instance.Session.Send(KuangData);
        }

        void BuyKuangData(Actor_BuyKuang message)
        {
            if (message.Error != 0)
            {
                FlyingComponent.Instance.ShowTips(message.Message);
                return;
            }
            FlyingComponent.Instance.ShowTips(message.Message);
            SetData(message);
        }

        void ShowKuangData(Actor_ShowKuangData message)
        {
            if (message.Error != 0)
            {
                FlyingComponent.Instance.ShowTips(message.Message);
                return;
            }
            RedReward.text = message.Red.ToString();
            RedSum.text = message.RedSum.ToString();
            YellowReward.text = message.Yellow.ToString();
            YellowSum.text = message.YellowSum.ToString();
            BlueReward.text = message.Blue.ToString();
            BlueSum.text = message.BlueSum.ToString();
            GreenReward.text = message.Green.ToString();
            GreenSum.text = message.GreenSum.ToString();
            AllGoldPool.text = message.KuangPool.ToString();
            // TimeCount is the number of seconds until OpenTime; zero or a negative value means
            // the wait is already over.
            TimeCount = GetCountDown(message.CurrentTime, message.OpenTime);
            if (TimeCount > 0)
            {
                // A reply that arrives while the coroutine is running only replaces TimeCount. The
                // running loop reads the new value on its next pass, so the display resyncs
                // without starting a second coroutine.
                if (!IsTimeInit)
                {
                    IsTimeInit = true;
                    IEnumeratorTool.StartCoroutine(StartCountDown());
                }
            }
            else
            {
                // The ready text is set only here; the coroutine does not write it when it reaches
                // zero.
                CountDown.text = "可领取！";
            }
            OpenKuangPlaneData(message);
        }

        void OpenKuangPlaneData(Actor_ShowKuangData message)
        {
            kuangItemInfos.Clear();
            foreach (int kuang in message.UserKuangList)
            {
                kuangItemInfos.Add(kuang);
            }
            // The numbers are stored as a JSON list under a key built from the UserId, and entry i
            // is labelled with KuangId[i].
            string kuangId = PlayerPrefs.GetString("KuangId_"+UserComponent.Instance.User.UserId,"");
            if (string.IsNullOrEmpty(kuangId))
            {
                KuangId = new List<int>();
                foreach (int kuang in kuangItemInfos)
                {
                    KuangId.Add(ETModel.RandomHelper.RandomNumber(1000,9999));
                }
                PlayerPrefs.SetString("KuangId_"+UserComponent.Instance.User.UserId,JsonMapper.ToJson(KuangId));
            }
            else
            {
                KuangId = JsonMapper.ToObject<List<int>>(kuangId);
                // Only missing numbers are appended, so existing entries keep their labels: 5
                // stored numbers and 7 entries add two. If the list has shrunk, the extra stored
                // numbers stay but are never read.
                for (int i = KuangId.Count; i < kuangItemInfos.Count; i++)
                {
                    KuangId.Add(ETModel.RandomHelper.RandomNumber(1000,9999));
                }
                PlayerPrefs.SetString("KuangId_"+UserComponent.Instance.User.UserId,JsonMapper.ToJson(KuangId));
            }

            if (!IsInit)
            {
                IsInit = true;
                // Rows are count divided by four, rounded up: 9 entries give 3 rows, 8 give 2 and
                // 0 give 0.
                kuangListView2.InitListView((kuangItemInfos.Count+3)/4,OnGetKuangByIndex);
                kuangListView2.RefreshAllShownItem();
            }
            else
            {
                kuangListView2.SetListItemCount((kuangItemInfos.Count+3)/4,true);
                kuangListView2.RefreshAllShownItem();
            }
        }
        
        /// <summary>
        /// Repeats OpenKuangPlaneData's list, number and row steps for a buy reply, which carries
        /// its own UserKuangList.
        /// </summary>
        void SetData(Actor_BuyKuang message)
        {
            kuangItemInfos.Clear();
            foreach (int kuang in message.UserKuangList)
            {
                kuangItemInfos.Add(kuang);
            }
            string kuangId = PlayerPrefs.GetString("KuangId_"+UserComponent.Instance.User.UserId,"");
            if (string.IsNullOrEmpty(kuangId))
            {
                KuangId = new List<int>();
                foreach (int kuang in kuangItemInfos)
                {
                    KuangId.Add(ETModel.RandomHelper.RandomNumber(1000,9999));
                }
                PlayerPrefs.SetString("KuangId_"+UserComponent.Instance.User.UserId,JsonMapper.ToJson(KuangId));
            }
            else
            {
                KuangId = JsonMapper.ToObject<List<int>>(kuangId);
                for (int i = KuangId.Count; i < kuangItemInfos.Count; i++)
                {
                    KuangId.Add(ETModel.RandomHelper.RandomNumber(1000,9999));
                }
                PlayerPrefs.SetString("KuangId_"+UserComponent.Instance.User.UserId,JsonMapper.ToJson(KuangId));
            }
            
            if (!IsInit)
            {
                IsInit = true;
                kuangListView2.InitListView((kuangItemInfos.Count+3)/4,OnGetKuangByIndex);
                kuangListView2.RefreshAllShownItem();
            }
            else
            {
                kuangListView2.SetListItemCount((kuangItemInfos.Count+3)/4,true);
                kuangListView2.RefreshAllShownItem();
            }
        }
        
        LoopListViewItem2 OnGetKuangByIndex(LoopListView2 listView, int index)
        {
            if (index < 0)
            {
                return null;
            }

            // Each row comes from the "ItemPrefab" template, which holds four slots named Item1 to
            // Item4.
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            for (int i = 0; i < 4; i++)
            {
                // Row 2 covers entries 8 to 11; with 10 entries, Item3 and Item4 of that row are
                // hidden.
                int dataIndex = index*4+i;
                if (dataIndex >= kuangItemInfos.Count)
                {
                    item.transform.Find("Item"+(i+1)).gameObject.SetActive(false);
                }
                else
                {
                    item.transform.Find("Item"+(i+1)).gameObject.SetActive(true);
                    Transform Text = item.transform.Find($"Item{i+1}/Text");
                    // KuangId holds at least as many numbers as there are entries, because it is
                    // extended before every refresh.
                    int data = KuangId[dataIndex];
                    Text.GetComponent<Text>().text = $"编号:{data}";
                }
            }
            return item;
        }

        IEnumerator StartCountDown()
        {
            while (TimeCount>0)
            {
                // The label is written before the wait, so the full remaining time appears first.
                // When TimeCount reaches 0 the loop ends and IsTimeInit is cleared, which lets a
                // later reply start a new coroutine.
                CountDown.text = ConvertHMS(TimeCount);
                yield return new WaitForSeconds(1);
                TimeCount--;
            }
            IsTimeInit = false;
        }

        string ConvertHMS(int res)
        {
            // For example, 3725 seconds gives h 1, m 2 and s 5. Hours are not wrapped at 24.
            int h = res / 3600;
            int m = (res % 3600) / 60;
            int s = (res % 3600) % 60;
            return $"{h}时{m}分{s}秒";
        }

        int GetCountDown(string currentTime,string openTime)
        {
            // DateTime.Parse reads both strings with the current culture and throws
            // FormatException on text it cannot parse. The int cast truncates fractional seconds,
            // so 90.7 becomes 90, and an open time earlier than the current time gives a negative
            // value.
            DateTime current=DateTime.Parse(currentTime);
            DateTime open=DateTime.Parse(openTime);
            TimeSpan ts = open - current;
            return (int)ts.TotalSeconds;
        }

        void BuyKuang()
        {
            isRefresh = true;
            Actor_BuyKuang buyKuang = new Actor_BuyKuang();
            SessionComponent.Instance.Session.Send(buyKuang);
            isRefresh = false;
        }

        void GetReward()
        {
            SellPlane.gameObject.SetActive(false);
        }

        public override void Open()
        {
            base.Open();
            // Both overlays are hidden on every open, so the window always starts on the main
            // view.
            PromptPlane.gameObject.SetActive(false);
            SellPlane.gameObject.SetActive(false);
            isRefresh = false;
        }

        public override void Close()
        {
            base.Close();
            PromptPlane.gameObject.SetActive(false);
            SellPlane.gameObject.SetActive(false);
            isRefresh = true;
        }
    }
}
