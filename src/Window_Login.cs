/*
 * Drives the login screen: Init wires the account, guest and WeChat login buttons to LoginHelper.
 * It shows a loading overlay while a login is in flight and hides it when a LoginResultMsg
 * arrives. It also shows the version and channel id, registers the WeChat SDK callback and shows
 * the title for the current channel. Open hides the overlay and shows the notice window in the
 * center layer.
 */
using BDFramework.ResourceMgr;
using BDFramework.DataListener;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.Sql;
using ETModel;
using ETHotfix;
using BDFramework.UI;
using Debug = UnityEngine.Debug;

[UIAttribute((int) WinEnum.Win_Login, "Windows/UFlux/Login/Window_Login")]
public class Window_Login : AWindow
{
    [TransformPath("btnLogin")]
    private Button btnLogin;
    [TransformPath("btnRegister")]
    private Button btnRegister;
    [TransformPath("userName")]
    private InputField userNameIpt;
    [TransformPath("password")]
    private InputField passwordIpt;
    [TransformPath("btnWechatLogin")]
    private Button btnWechatLogin;
    [TransformPath("btnTouristLogin")]
    private Button btnTouristLogin;
    [TransformPath("Text")]
    private Text VersionText;
    [TransformPath("Load")]
    private Transform LoadTrans;
    
    private string userName;
    private string password;
    
    
    private int count = 0;
    private System.DateTime LastClickTime = System.DateTime.Now;
    
    
    public Window_Login(string path) : base(path)
    {
    }
    
    public override void Open()
    {
        base.Open();
        LoadTrans.gameObject.SetActive(false);
        UIManager.Inst.ShowWindow(WinEnum.Win_Notice,true,UILayer.Center);
    }
    
    /// <summary>
    /// Coroutine that waits a number of seconds drawn by RandomHelper.RandomNumber(10, 20), then
    /// disposes the given session.
    /// </summary>
    private IEnumerator OnDispose(ETHotfix.Session session)
    {
        yield return new WaitForSeconds(RandomHelper.RandomNumber(10,20));
        session.Dispose();
    }

    public override void Init()
    {
        base.Init();
        LoadTrans.gameObject.SetActive(false);
        btnTouristLogin.gameObject.SetActive(false);

        // The result must be a boxed bool because it is cast directly; the overlay is hidden
        // whatever the value is.
        DataListenerTools.AddListener(DataListenerServer.Create("LoginResultData"), Msg.LoginResultMsg, (o) =>
        {
            bool isstart = (bool) o;
            LoadTrans.gameObject.SetActive(false);
        });
        btnLogin.onClick.AddListener(() =>
        {
            // The name and password are trimmed and lowercased before login.
            userName = userNameIpt.text.Trim().ToLower();
            password = passwordIpt.text.Trim().ToLower();
            LoginHelper.Login(userName, password).Coroutine();
        });
        // 游客登录事件
        btnTouristLogin.onClick.AddListener(async () =>
        {
            // A stored LoginVoucher is reused; if none exists, a new GUID is sent as the guest
            // identity.
            string user = PlayerPrefs.GetString("LoginVoucher");
            
            if (!string.IsNullOrEmpty(user))
            {
                
                LoadTrans.gameObject.SetActive(true);
                LoginHelper.CommonLogin((int) LoginType.Tourist, user, false, "1000").Coroutine();
            }
            else
            {
                LoadTrans.gameObject.SetActive(true);
                user = Guid.NewGuid().ToString();
                LoginHelper.CommonLogin((int) LoginType.Tourist, user, false, "1000").Coroutine();
            }
        });
        
        
        btnRegister.onClick.AddListener(()=>
        {
            Debug.Log("btnLogin click");
            userName = userNameIpt.text.Trim().ToLower();
            password = passwordIpt.text.Trim().ToLower();
            Debug.Log(userName);
        });

        string VersionTime = PlayerPrefs.GetString("VersionTime");
        // Without a stored VersionTime, twelve zeros are shown and also passed to
        // LoginHelper.Version.
        if (string.IsNullOrEmpty(VersionTime))
        {
            VersionTime = "000000000000";
        }

        btnWechatLogin.onClick.AddListener(() =>
        {
            string Token = PlayerPrefs.GetString("WechatLoginToken");

            // With no stored token, the native wxLogin call is made and its result returns through
            // OnWxLoginBackHotFix; with a token, the login goes straight to the server.
            if (string.IsNullOrEmpty(Token))
            {
                LoginHelper.CallJavaFunc("wxLogin");
            }
            else
            {
                LoadTrans.gameObject.SetActive(true);
            	
                LoginHelper.CommonLogin((int) LoginType.WeChat, Token,false,"1000").Coroutine();
                
            }
            
        });


        VersionText.text = "Ver." + VersionTime + "\nChannel:" + LoginHelper.GetChannelId();

        LoginHelper.Version =  VersionTime;


        // Registers the WeChat callback on the GameSdkMgr of the Global object, but only if that
        // component exists.
        Single<SdkMgr>.Ins.GameSdkMgr = GameObject.Find("Global").GetComponent<GameSdkMgr>();
        if (Single<SdkMgr>.Ins.GameSdkMgr != null)
        {
            Single<SdkMgr>.Ins.GameSdkMgr.OnWxLoginCallback = OnWxLoginBackHotFix;
        }


        int _channel = LoginHelper.GetChannelId();
        
        // Shows the TitleList child whose thousand band holds the channel id: child i is shown
        // when the id is in [i*1000, (i+1)*1000), so channel 3500 shows only child 3. Missing
        // children are skipped, and ids below 1000 or from 21000 up show no title.
        for (int i = 1; i <= 20; i++)
        {
            Transform transform = Transform.Find("TitleList/" + i);
            if (transform == null)
                continue;
            int childLimit = i * 1000;
            int childNextLimit = (i + 1)*1000;

            if (_channel >= childLimit && _channel<childNextLimit)
            {
                transform.gameObject.SetActive(true);
            }
            else
            {
                transform.gameObject.SetActive(false);
            }
        }
       
    }

    /// <summary>
    /// Expects exactly two parts split by '|': a result code and a login payload. Code 0 starts a
    /// WechatCode login with the payload, other codes show a failure tip, and strings with a
    /// different number of parts are ignored.
    /// </summary>
    private void OnWxLoginBackHotFix(string obj)
    {
        string[] strs = obj.Split('|');
        if (strs.Length == 2)
        {
            int code = -1;
            int.TryParse(strs[0], out code);
            if (code == 0)
            {
                LoadTrans.gameObject.SetActive(true);
                LoginHelper.CommonLogin((int) LoginType.WechatCode, strs[1],false,"1000").Coroutine();
            }
            else
            {
                ETHotfix.FlyingComponent.Instance.ShowTips("登陆失败");
            }
        }
    }
    
}
