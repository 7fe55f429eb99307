/*
 * Shows the player's VIP level, progress toward the next level and the perk list for one level. It
 * reads the level and total charge from ChargeComponent and the per-level data from its
 * VipDataList. Each Open rebuilds everything through SetVipData, which also sets CurrentShowLevel.
 * The left and right buttons then step that level between 1 and 9 and redraw only the title, perks
 * and arrows through ChangeVipDesInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using BDFramework.ScreenView;
using BDFramework.UFlux;
using ETModel;
using SuperScrollView;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.UI;

namespace ETHotfix
{
    [UIAttribute((int)WinEnum.Win_Vip, "Windows/UFlux/Vip/Window_Vip")]
    public class Window_Vip : AWindow
    {
        
        #region 构造方法
        
        [TransformPath("BtnClose")]
        private Button CloseBtn;

        [TransformPath("Tips")]
        private Text TipsText;

        [TransformPath("UnOpen")]
        private Transform UnOpenTrans;
        
        [TransformPath("CurrentVip")]
        private Image CurrentVipImg;
        
        [TransformPath("NextVip")]
        private Image NextVipImg;

        [TransformPath("VipExpBar/Tips")]
        private Text VipExpText;
        
        [TransformPath("VipExpBar")]
        private Slider VipExpBar;
        
        [TransformPath("VipDes")]
        private Transform VipDesTrans;

        [TransformPath("UnLockBtn")]
        private Button UnLockBtn;

        [TransformPath("BG/Text")]
        private Text VipLevelTitle;
        
        [TransformPath("LeftBtn")]
        private Button LeftBtn;

        [TransformPath("RightBtn")]
        private Button RightBtn;

        /// <summary>
        /// Level whose perks are shown. The arrow handlers keep it within 1 to 9, and each open
        /// resets it to the player's level, or to the next level for a level-0 player.
        /// </summary>
        private int CurrentShowLevel;

        public Window_Vip(string path) : base(path)
        {
        }

        #endregion

        #region 方法

        public override void Init()
        {
            base.Init();
            
            CloseBtn.onClick.AddListener(() =>
            {
                Close();
            });

            // The unlock button only opens the shop window in the center layer.
            UnLockBtn.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Shop, true, UILayer.Center);
            });
            
            LeftBtn.onClick.AddListener(() =>
            {
                // The bound is checked before stepping, so the shown level stays between 1 and 9.
                if (CurrentShowLevel > 1)
                {
                    CurrentShowLevel--;
                    ChangeVipDesInfo();
                }
            });
            
            RightBtn.onClick.AddListener(() =>
            {
                if (CurrentShowLevel < 9)
                {
                    CurrentShowLevel++;
                    ChangeVipDesInfo();
                }
            });
        }

        private void SetVipData()
        {
            int currentVip = ChargeComponent.Instance.GetRoleVipLevel();
            // The next level is the current level plus one, capped at 9. For example, level 3
            // gives 4, and level 9 stays 9.
            int nextVip = 9;

            if (currentVip < 9)
            {
                nextVip = currentVip + 1;
            }

            // At level 0 the "not opened" node replaces the current badge, and no sprite is loaded
            // for it.
            if (currentVip == 0)
            {
                UnOpenTrans.gameObject.SetActive(true);
                CurrentVipImg.gameObject.SetActive(false);
            }
            else
            {
                UnOpenTrans.gameObject.SetActive(false);
                CurrentVipImg.gameObject.SetActive(true);
                
                // Badge images come from prefabs named V plus the level, and the sprite is copied
                // from the prefab's SpriteRenderer. The assignment happens when the load callback
                // runs and is skipped if nothing loaded.
                BResources.AsyncLoad<GameObject>("Prefabs/VIP/V" + currentVip.ToString(), (spr) =>
                {
                    if (spr != null)
                    {
                        CurrentVipImg.sprite = spr.GetComponent<SpriteRenderer>().sprite;
                        CurrentVipImg.SetNativeSize();
                    }
                });
            }

            BResources.AsyncLoad<GameObject>("Prefabs/VIP/V" + nextVip.ToString(), (spr) =>
            {
                if (spr != null)
                {
                    NextVipImg.sprite = spr.GetComponent<SpriteRenderer>().sprite;
                    NextVipImg.SetNativeSize();
                }
            });

            
            int currentPrice = ChargeComponent.Instance.GetRoleTotalCharge();
            VipData currentVipData = ChargeComponent.Instance.VipDataList.Find(p => p.Level == currentVip);
            VipData nextVipData = ChargeComponent.Instance.VipDataList.Find(p => p.Level == nextVip);
            
            // For example, with a next-level price of 500 and 200 charged, the tip asks for 300
            // more, the text reads "200/500" and the bar sits at 0.4. At level 9 the bar is full
            // and the text is empty.
            if (currentVip >= 9)
            {
                TipsText.text = "您已达到最大VIP等级";
                VipExpText.text = "";
                VipExpBar.value = 1;
            }
            else
            {
                TipsText.text = "再充值<color=#FFFF00> " + (nextVipData.Price - currentPrice) + " </color>可升级";
                VipExpText.text = currentPrice + "/" + nextVipData.Price;
                VipExpBar.value = currentPrice / (float) nextVipData.Price;
            }
            
            // A level-0 player sees the perks of the next level, level 1, instead of their own.
            VipData showVipData = currentVip == 0 ? nextVipData : currentVipData;
            
            // Perks are separated by ';' and empty pieces are skipped. All six slots are hidden
            // first, then the n-th non-empty perk fills slot n.
            string[] desList = showVipData.Description.Split(';');

            for (int i = 1; i <= 6; i++)
            {
                VipDesTrans.Find(i.ToString()).gameObject.SetActive(false);
            }

            int n = 1;
            
            foreach (string item in desList)
            {
                if (string.IsNullOrEmpty(item) == false)
                {
                    VipDesTrans.Find(n.ToString()).gameObject.SetActive(true);
                    VipDesTrans.Find(n + "/Text").GetComponent<Text>().text = item;
                    n ++;
                }
            }

            VipLevelTitle.text = "VIP" + showVipData.Level + "等级特权";
            
            // The arrows hide at the ends of the 1 to 9 range.
            LeftBtn.gameObject.SetActive(showVipData.Level > 1);
            RightBtn.gameObject.SetActive(showVipData.Level < 9);
            CurrentShowLevel = showVipData.Level;
        }

        /// <summary>
        /// Repeats the perk, title and arrow part of SetVipData for CurrentShowLevel, leaving the
        /// badges and the progress bar untouched.
        /// </summary>
        private void ChangeVipDesInfo()
        {
            VipData showVipData = ChargeComponent.Instance.VipDataList.Find(p => p.Level == CurrentShowLevel);
            string[] desList = showVipData.Description.Split(';');

            for (int i = 1; i <= 6; i++)
            {
                VipDesTrans.Find(i.ToString()).gameObject.SetActive(false);
            }

            int n = 1;
            
            foreach (string item in desList)
            {
                if (string.IsNullOrEmpty(item) == false)
                {
                    VipDesTrans.Find(n.ToString()).gameObject.SetActive(true);
                    VipDesTrans.Find(n + "/Text").GetComponent<Text>().text = item;
                    n ++;
                }
            }

            VipLevelTitle.text = "VIP" + showVipData.Level + "等级特权";
            
            LeftBtn.gameObject.SetActive(showVipData.Level > 1);
            RightBtn.gameObject.SetActive(showVipData.Level < 9);
            CurrentShowLevel = showVipData.Level;
        }

        public override void Open()
        {
            base.Open();

            // Data is re-read on every open, so charges made while the window was closed show up.
            SetVipData();
        }

        #endregion
    }
}
