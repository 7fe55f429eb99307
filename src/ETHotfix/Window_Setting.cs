/*
 * Drives the settings window, which has two tabs: an account tab showing the current user's name,
 * id, red diamonds, gold and avatar, and a settings tab with music, sound and world-boss toggles.
 * Init wires every button and toggle once, and Open resets the window to the account tab on each
 * showing. User data comes from UserComponent.Instance.User. Mute flags go to SoundComponent. The
 * world-boss choice is kept per user in PlayerPrefs under "ShowBossSet_" plus the user id, and
 * Open reads it back. The avatar is downloaded by a coroutine and applied to both head images.
 */
using System.Collections;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace ETHotfix
{
    /// <summary>
    /// Registers the window under the Win_Setting id and the resource path it is loaded from.
    /// </summary>
    [UIAttribute((int) WinEnum.Win_Setting, "Windows/UFlux/Setting/Window_Setting")]
    public class Window_Setting : AWindow
    {
        [TransformPath("BtnClose")]
        public Button BtnClose;
        
        [TransformPath("BtnOnKeyGet/BtnSetting")]
        public Toggle BtnSetting;
        [TransformPath("BtnOnKeyGet/BtnAccount")]
        public Toggle BtnAccount;

        [TransformPath("Content/Setting")] 
        public Transform SettingPlane;
        [TransformPath("Content/Account")] 
        public Transform AccountPlane;
        
        [TransformPath("KeFu")]
        public Button KeFu;
        [TransformPath("ShiMing")]
        public Button ShiMing;
        [TransformPath("Vip")]
        public Button Vip;
        [TransformPath("ShouJi")]
        public Button ShouJi;
        [TransformPath("Content/Setting/Button")]
        public Button ChangeAccount;

        /// <summary>
        /// Both head images receive the same sprite built from the downloaded avatar.
        /// </summary>
        [TransformPath("Content/Setting/UserHeadImage")]
        private Image UserImage1;
        [TransformPath("Content/Account/UserHead")]
        private Image UserImage2;
        
        [TransformPath("System")] public Text SystemText;
        
        /// <summary>
        /// True while the account tab is showing, so turning the account toggle on again does not
        /// refill its labels.
        /// </summary>
        public bool isAccount = false;
        /// <summary>
        /// Set before the avatar download starts, so each window instance requests the avatar at
        /// most once, whether or not the download succeeds.
        /// </summary>
        private bool IsSetImage = false;
        /// <summary>
        /// The button's starting sprite, kept so the unverified look can be restored after the
        /// verified sprite has been swapped in.
        /// </summary>
        private Sprite ShiMingSprite;

        public Window_Setting(string path) : base(path)
        {
            
        }
        
        public override void Init()
        {
            base.Init();
            // Must be read before any listener replaces ShiMing's sprite, otherwise the verified
            // sprite would be cached as the default.
            ShiMingSprite = ShiMing.image.sprite;
            // Turns the account toggle back on before closing, so the window is on the account tab
            // the next time it opens.
            BtnClose.onClick.AddListener(() => { BtnAccount.isOn = true; Close(); });
          
            //切换到账号界面
            BtnAccount.onValueChanged.AddListener(b =>
            {
                // Only the switch to on is handled; turning the toggle off does nothing here.
                if (b == true)
                {
                    if (!isAccount)
                    {
                        isAccount = true;
                        var user = UserComponent.Instance.User;
                        AccountPlane.gameObject.SetActive(true);
                        SettingPlane.gameObject.SetActive(false);
                        KeFu.gameObject.SetActive(false);
                        ShiMing.gameObject.SetActive(false);
                        Vip.gameObject.SetActive(true);
                        ShouJi.gameObject.SetActive(true);

                        // Reads the user at the moment of switching, so gold and diamond totals
                        // are current each time the tab is entered.
                        AccountPlane.Find("UserName/Text").GetComponent<Text>().text = user.NickName;
                        AccountPlane.Find("UserID/ID").GetComponent<Text>().text = user.UserId.ToString();
                        AccountPlane.Find("RedDiamond/Text").GetComponent<Text>().text = user.RedDiamond.ToString();
                        AccountPlane.Find("Gold/Text").GetComponent<Text>().text = user.Gold.ToString();
                    }
                }
            });
            
            
            //切换到设置界面
            BtnSetting.onValueChanged.AddListener(b =>
            {
                // The bool argument is not checked, so this runs whenever BtnSetting changes, on
                // or off. It clears isAccount so the next account switch refills its labels.
                isAccount = false;
                AccountPlane.gameObject.SetActive(false);
                SettingPlane.gameObject.SetActive(true);
                KeFu.gameObject.SetActive(true);
                ShiMing.gameObject.SetActive(true);
                Vip.gameObject.SetActive(false);
                ShouJi.gameObject.SetActive(false);

                // The real-name button shows either the yellow sprite with "已实名" or the cached
                // original sprite with "实名认证", depending on the user's current flag.
                if (UserComponent.Instance.User.IsRealName)
                {
                    ShiMing.image.sprite =  BResources.Load<Sprite>( "UI/common/btn_huangse");
                    ShiMing.transform.Find("Text").GetComponent<Text>().text  = "已实名";
                }
                else
                {
                    ShiMing.image.sprite = ShiMingSprite;
                    ShiMing.transform.Find("Text").GetComponent<Text>().text  = "实名认证";
                }
            });
            //切换账号
            ChangeAccount.onClick.AddListener((() =>
            {
                Debug.Log("切换账号");
                // Sets IsDropOnline on the user component before navigating the main screen layer
                // to the Login screen view.
                UserComponent.Instance.IsDropOnline = true;
                BDFramework.ScreenView.ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Login);
            }));
            
            //音乐静音
            SettingPlane.transform.Find("BtnMusic/BtnOn").GetComponent<Button>().onClick.AddListener((() =>
            {
                Debug.Log("关闭音乐");
                // BtnOn is visible while music plays. Clicking it swaps in BtnOff and mutes music,
                // and the BtnOff handler below reverses both steps.
                SettingPlane.transform.Find("BtnMusic/BtnOff").gameObject.SetActive(true);
                SettingPlane.transform.Find("BtnMusic/BtnOn").gameObject.SetActive(false);
                ETModel.SoundComponent.Instance.MusicMute = true;
            }));
            //音乐打开
            SettingPlane.transform.Find("BtnMusic/BtnOff").GetComponent<Button>().onClick.AddListener((() =>
            {
                Debug.Log("打开音乐");
                SettingPlane.transform.Find("BtnMusic/BtnOff").gameObject.SetActive(false);
                SettingPlane.transform.Find("BtnMusic/BtnOn").gameObject.SetActive(true);
                ETModel.SoundComponent.Instance.MusicMute = false;
            }));
            
            //音效静音
            SettingPlane.transform.Find("BtnAudio/BtnOn").GetComponent<Button>().onClick.AddListener((() =>
            {
                Debug.Log("关闭音效");
                // Same on/off swap as the music pair, applied to SoundMute.
                SettingPlane.transform.Find("BtnAudio/BtnOn").gameObject.SetActive(false);
                SettingPlane.transform.Find("BtnAudio/BtnOff").gameObject.SetActive(true);
                ETModel.SoundComponent.Instance.SoundMute = true;
            }));
            //音效打开
            SettingPlane.transform.Find("BtnAudio/BtnOff").GetComponent<Button>().onClick.AddListener((() =>
            {
                Debug.Log("打开音效");
                SettingPlane.transform.Find("BtnAudio/BtnOn").gameObject.SetActive(true);
                SettingPlane.transform.Find("BtnAudio/BtnOff").gameObject.SetActive(false);
                ETModel.SoundComponent.Instance.SoundMute = false;
            }));
            
            //关闭震动
            SettingPlane.transform.Find("BtnShake/BtnOn").GetComponent<Button>().onClick.AddListener((() =>
            {
                Debug.Log("关闭震动");
                SettingPlane.transform.Find("BtnShake/BtnOn").gameObject.SetActive(false);
                SettingPlane.transform.Find("BtnShake/BtnOff").gameObject.SetActive(true);
                // Stores "0" under the per-user key, which Open reads back to show BtnOff.
                // IsShowBoss is also cleared so the change applies in this session.
                PlayerPrefs.SetString("ShowBossSet_" + UserComponent.Instance.User.UserId.ToString(),"0");
                UserComponent.Instance.IsShowBoss = false;
                FlyingComponent.Instance.ShowTips("现在红包场将不再刷新世界BOSS");
            }));
            //打开
            SettingPlane.transform.Find("BtnShake/BtnOff").GetComponent<Button>().onClick.AddListener((() =>
            {
                Debug.Log("打开震动");
                SettingPlane.transform.Find("BtnShake/BtnOn").gameObject.SetActive(true);
                SettingPlane.transform.Find("BtnShake/BtnOff").gameObject.SetActive(false);
                // Stores "1", which Open treats as on, and sets IsShowBoss for the current
                // session.
                PlayerPrefs.SetString("ShowBossSet_" + UserComponent.Instance.User.UserId.ToString(),"1");
                UserComponent.Instance.IsShowBoss = true;
                FlyingComponent.Instance.ShowTips("现在红包场世界BOSS已恢复刷新");
            }));

            KeFu.onClick.AddListener((() =>
            {
                Debug.Log("客服");
                // The popout is shown on the top layer first, and the message that carries the
                // contact text is sent to it afterwards.
                UIManager.Inst.ShowWindow(WinEnum.Win_Popout, true, UILayer.Top);
                UIMessageData data = new UIMessageData(WinMsg.CustomMessage, "如有疑问请联系客服\n<color=red>QQ：123456789或987654321</color>\n工作时间：周一至周五10:00-17:30\n非工作时间可留言咨询。");

                UIManager.Inst.SendMessage(WinEnum.Win_Popout, data);
            }));
            ShouJi.onClick.AddListener((() =>
            {
                Debug.Log("手机");
                FlyingComponent.Instance.ShowTips("暂未开放，敬请期待");
            }));

            ShiMing.onClick.AddListener(() =>
            {
                Debug.Log("实名认证");
                // Already verified users get a tip only. Otherwise the real-name window opens, and
                // it later sends CloseRealName back to this window.
                if (UserComponent.Instance.User.IsRealName)
                {
                    FlyingComponent.Instance.ShowTips("您已完成实名认证！");
                
                    return;
                }
                UIManager.Inst.ShowWindow(WinEnum.Win_RealName, true, UILayer.Center);
            });
            
            Vip.onClick.AddListener(() =>
            {
                Debug.Log("升级Vip");
                UIManager.Inst.ShowWindow(WinEnum.Win_Shop, true, UILayer.Center);
            });
        }
        
        public override void Open()
        {
            base.Open();
            
            //初始界面直接是账号界面
            BtnAccount.isOn = true;
            SettingPlane.gameObject.SetActive(false);
            AccountPlane.gameObject.SetActive(true);
            KeFu.gameObject.SetActive(false);
            ShiMing.gameObject.SetActive(false);
            Vip.gameObject.SetActive(true);
            ShouJi.gameObject.SetActive(true);
            
            // Duplicates the account listener's label fill, so the data is fresh on every open
            // even when isAccount is already true.
            var user = UserComponent.Instance.User;
            
            AccountPlane.Find("UserName/Text").GetComponent<Text>().text = user.NickName;
            AccountPlane.Find("UserID/ID").GetComponent<Text>().text = user.UserId.ToString();
            AccountPlane.Find("RedDiamond/Text").GetComponent<Text>().text = user.RedDiamond.ToString();
            AccountPlane.Find("Gold/Text").GetComponent<Text>().text = user.Gold.ToString();

            //设置头像
            if (!string.IsNullOrEmpty(UserComponent.Instance.User.Icon))
            {
                if (!IsSetImage)
                {
                    IsSetImage = true;
                    IEnumeratorTool.StartCoroutine(SetUserHeadImg(UserComponent.Instance.User.Icon));
                }
            }
            
            // Defaults the boss toggle to the on state; only a saved value that parses to 0
            // switches it to off.
            SettingPlane.transform.Find("BtnShake/BtnOn").gameObject.SetActive(true);
            SettingPlane.transform.Find("BtnShake/BtnOff").gameObject.SetActive(false);
            var issave = PlayerPrefs.GetString("ShowBossSet_" + UserComponent.Instance.User.UserId.ToString());
            if (!string.IsNullOrEmpty(issave))
            {
                // A value that does not parse leaves k at 0, so it shows as off. For example "1"
                // gives k = 1 and keeps on, while "0" or "x" gives off.
                int.TryParse(issave, out int k);
                if (k == 0)
                {
                    SettingPlane.transform.Find("BtnShake/BtnOn").gameObject.SetActive(false);
                    SettingPlane.transform.Find("BtnShake/BtnOff").gameObject.SetActive(true);
                }
            }else
            {
                // With no saved choice for this user, IsShowBoss is set true. With a saved choice,
                // it is not set here.
                UserComponent.Instance.IsShowBoss = true;
            }
            // Shows the channel id and the version string on two lines.
            SystemText.text = ("Channel:" +LoginHelper.GetChannelId().ToString() + "\n" + "版本号：" + LoginHelper.Version);
        }
        
        /// <summary>
        /// Downloads the avatar from the Icon URL and builds a sprite spanning the whole texture
        /// with a centred pivot.
        /// </summary>
        IEnumerator  SetUserHeadImg(string icon)
        {
            UnityWebRequest webRequest = UnityWebRequestTexture.GetTexture(icon);
            yield return webRequest.SendWebRequest();
            // On an HTTP or network error it only logs; the head images keep their previous
            // sprite.
            if (webRequest.isHttpError || webRequest.isNetworkError)
            {
                Debug.Log(webRequest.error);
            }else
            {
                Texture2D t2d = DownloadHandlerTexture.GetContent(webRequest);
                var sp = Sprite.Create(t2d, new Rect(0, 0, t2d.width, t2d.height),new Vector2(0.5f,0.5f));
                UserImage1.sprite = sp;
                UserImage2.sprite = sp;
            }
            // Disposes the request on both the success and the error path.
            webRequest.Dispose();
        }
        
        
        /// <summary>
        /// Handles CloseRealName from the real-name window by switching the button to its verified
        /// look without rechecking the user flag.
        /// </summary>
        [UIMessageAttribute((int) WinMsg.CloseRealName)]
        private void CustomMessage(UIMessageData msg)
        {
            ShiMing.image.sprite = BResources.Load<Sprite>( "UI/common/btn_huangse");
            ShiMing.transform.Find("Text").GetComponent<Text>().text  = "已实名";
        }
    }
}
