/*
 * Signs the player in over two hops: a temporary session to the configured server address returns
 * a gate address and key, that session is disposed, and a gate session is stored in both the
 * model-side and hotfix-side SessionComponent before the gate login call. CommonLogin is the main
 * path: it blocks re-entry with IsInLogin, starts a 10-second timeout coroutine, remembers its
 * inputs for ReCommonLogin, reports failures through the "LoginResultData" data service and
 * notifies the Android activity through CallJavaFunc. OnLoginAsync and Login run shorter forms of
 * the same handshake, and GetChannelId caches a channel id read from Java.
 */
using System;
using ETModel;
using System.Collections;
using UnityEngine;
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using Game;

namespace ETHotfix
{
    public static class LoginHelper
    {
        /// <summary>
        /// Last login type and data string given to CommonLogin, kept so ReCommonLogin can replay
        /// them; until CommonLogin first runs they are 0 and null.
        /// </summary>
        private static int HistoryLoginType = 0;
        private static string HistoryDataStr;

        ///<summary>
        ///游戏版本
        ///</summary>
        public static string Version;

        /// <summary> 
        /// 调用Java代码 
        /// </summary> 
        private const string JAVA_CLASS_Name = "com.unity3d.player.UnityPlayer";

        /// <summary>
        /// Realm-then-gate login with C2R_Login and a fixed password; every exception in the chain
        /// is caught and logged, so the caller is never told whether it worked.
        /// </summary>
        public static async ETVoid OnLoginAsync(string account)
        {
            try
            {
                var gameConfig = BDFramework.Config.Inst.Data;
                //创建一个临时Session
                ETModel.Session session = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(gameConfig.ServerAddress());
                //通过临时Session去获取分配的gate信息
                var realmSession = ComponentFactory.Create<Session, ETModel.Session>(session, true);

                if (realmSession == null)
                {
                    BDebug.Log("realmSession is null");
                }

                C2R_Login c2RLogin = new C2R_Login { Account = account, Password = "111111" };
                // The realm reply supplies the gate Address and the Key that the gate login below
                // sends back.
                R2C_Login r2CLogin = (R2C_Login)await realmSession.Call(c2RLogin); // 异步等待返回 session
                //拿取到gate信息后，要把临时Session销毁掉
                realmSession.Dispose();

                ETModel.Session gateSession = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(r2CLogin.Address); // 创建 Gate session
                // The raw gate session goes to the model-side SessionComponent, and a hotfix
                // Session wrapping it goes to the hotfix SessionComponent, whose Instance the
                // following calls use.
                ETModel.Game.Scene.AddComponent<ETModel.SessionComponent>().Session = gateSession;// 保存 Gate Session

                Game.Scene.AddComponent<SessionComponent>().Session = ComponentFactory.Create<Session, ETModel.Session>(gateSession, true);

                G2C_LoginGate g2CLoginGate = (G2C_LoginGate)await SessionComponent.Instance.Session.Call(new C2G_LoginGate() { Key = r2CLogin.Key });
                Log.Info("登陆gate成功!");
                //登陆gate成功后 请求玩家信息
                G2C_PlayerInfo g2C_PlayerInfo = (G2C_PlayerInfo)await SessionComponent.Instance.Session.Call(new C2G_PlayerInfo());
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Logs in with type 4 and the account as DataStr; it has no re-entry guard, timeout or
        /// catch, and it moves to the Lobby screen itself once the gate accepts.
        /// </summary>
        public static async ETVoid Login(string account, string password)
        {
            var gameConfig = BDFramework.Config.Inst.Data;
            //创建一个临时Session
            ETModel.Session session = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(gameConfig.ServerAddress());

            //通过临时Session去获取分配的gate信息
            var realmSession = ComponentFactory.Create<Session, ETModel.Session>(session, true);

            A0002_Login_R2C r2CLogin;
            try
            {
                r2CLogin = (A0002_Login_R2C) await realmSession.Call(new  A0002_Login_C2R() { LoginType =4, DataStr = account }); // 异步等待返回 session
            }
            finally
            {
                //拿取到gate信息后，要把临时Session销毁掉
                realmSession.Dispose();
            }

            Debug.Log("2");
            //获取登录错误值，如果是1002用户不存在
            if( r2CLogin.Error == 200102)
            {
                BDebug.LogError("登录失败...>" + 200102);
                return;
            }

            ETModel.Session gateSession = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(r2CLogin.GateAddress); // 创建 Gate session

            if (SessionComponent.Instance == null)
            {
                ETModel.Game.Scene.AddComponent<ETModel.SessionComponent>().Session = gateSession;
            }
            else
            {
                ETModel.SessionComponent.Instance.Session = gateSession;
            }

            Debug.Log("3");


            if (Game.Scene.GetComponent<SessionComponent>() == null)
            {
                Game.Scene.AddComponent<SessionComponent>();
            }
            Game.Scene.GetComponent<SessionComponent>().Session = ComponentFactory.Create<Session, ETModel.Session>(gateSession, true);

            A0003_LoginGate_G2C g2CLoginGate = (A0003_LoginGate_G2C)await SessionComponent.Instance.Session.Call(new A0003_LoginGate_C2G() { GateLoginKey = r2CLogin.GateLoginKey }); // 登录gate

            if (g2CLoginGate.Error == 100006)
            {
                return;
            }

            // The heartbeat is attached to the gate session only after the gate has accepted the
            // key; gate error 100006 above returns before this and before the screen change.
            SessionComponent.Instance.Session.AddComponent<HeartbeatComponent>();
            SessionComponent.Instance.Session.AddComponent<KCPUseManage>();

            //更换场景
            ScreenViewManager.Inst.MainLayer.BeginNavTo(ScreenViewEnum.Lobby);


        }

        /// <summary>
        /// 重新登陆
        /// </summary>
        public static async ETTask ReCommonLogin()
        {
            // Replays the remembered credentials as a reconnection, so SDK notifications,
            // heartbeat and the reyun call are skipped; the lobby map request waits for that login,
            // so it goes out on the new gate session.
            await CommonLogin(HistoryLoginType, HistoryDataStr, true);

            MapHelper.GetLobbyMapInfo().Coroutine();
        }


        /// <summary>
        /// Re-entry guard shared with OnLoginTimeOut; CommonLogin sets it before its first await
        /// and clears it on each return, and the timeout clears it only while the Login screen is
        /// shown.
        /// </summary>
        static bool IsInLogin = false;

        /// <summary>
        /// Asks the Android activity for the channel id once and caches it in ChannelId with
        /// HasGetChannel, so later calls skip Java.
        /// </summary>
        public static int GetChannelId()
        {

            if (!HasGetChannel)
            {
                string channelIdStr = "1000";

                try
                {
                    channelIdStr = LoginHelper.CallJavaFuncStr("getChannelID");
                }
                catch (Exception e)
                {

                    channelIdStr = "1000";
                }
                // A null, empty or "0" reply, or a Java failure (CallJavaFuncStr then returns
                // null), falls back to "1000".
                if (channelIdStr == null || channelIdStr == "0" || string.IsNullOrEmpty(channelIdStr))
                {
                    channelIdStr = "1000";
                }

                int channelId = 1000;
                // TryParse overwrites channelId even when it fails: a reply such as "abc" yields
                // 0, not 1000, and that 0 is cached.
                int.TryParse(channelIdStr, out channelId);
                ChannelId = channelId;

                HasGetChannel = true;

                return channelId;
            }
            else
            {
                return ChannelId;
            }
        }
        static bool HasGetChannel = false;
        static int ChannelId = 1000;


        /// <summary>
        /// 通用登录，如果登录不成功重连服务器
        /// </summary>
        /// <returns></returns>
        public static async ETTask CommonLogin(int loginType, string dataStr, bool isReconnection = false, string channel = "1000")
        {
            //正在登录状态
            if (IsInLogin)
            {
                return;
            }
            // The guard and the timeout start before any await, so a second call during the
            // handshake returns at once.
            IsInLogin = true;
            UserComponent.Instance.IsGameStart = false;

            IEnumeratorTool.StartCoroutine(OnLoginTimeOut());

            // Inputs are remembered before the realm call, so ReCommonLogin replays them even if
            // this attempt fails.
            HistoryLoginType = loginType;
            HistoryDataStr = dataStr;

            var platformType = HardwareInfos.GetPlatformType();

            var gameConfig = BDFramework.Config.Inst.Data;
            //创建一个临时Session
            ETModel.Session session = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(gameConfig.ServerAddress());

            //通过临时Session去获取分配的gate信息
            var realmSession = ComponentFactory.Create<Session, ETModel.Session>(session, true);

            // The request carries the login type, the platform from HardwareInfos and the caller's
            // data string; the reply gives the gate address, gate key, user id and flags used
            // below.
            A0002_Login_R2C r2CLogin;
            try
            {
                r2CLogin = (A0002_Login_R2C)await realmSession.Call(new A0002_Login_C2R() { LoginType = loginType, PlantformType = platformType, DataStr = dataStr }); // 异步等待返回 session
            }
            catch (Exception e)
            {
                Log.Error(e);
                IsInLogin = false;

                //通知登录失败
                var dataService = DataListenerServer.GetService("LoginResultData");
                DataListenerTools.AddData(dataService, Msg.LoginResultMsg);
                DataListenerTools.SetData(dataService, Msg.LoginResultMsg, false, true);
                return;
            }
            finally
            {
                //拿取到gate信息后，要把临时Session销毁掉
                realmSession.Dispose();
            }

            Debug.Log("2");

            FlyingComponent.Instance.ShowTips("连接成功！登录中……");
            //如果错误值，必须先接新手机再微邀请码
            if (r2CLogin.Error == 200207)
            {
                // Realm error 200207 hands control to the Java "wxLogin" method and clears the
                // guard without posting a login result.
                LoginHelper.CallJavaFunc("wxLogin");
                IsInLogin = false;
                return;
            }
            else if (r2CLogin.Error != ErrorCode.ERR_Success)
            {
                // Any other realm error shows the server's message, clears the guard and posts
                // false to Msg.LoginResultMsg; AddData registers the key before SetData writes it.
                FlyingComponent.Instance.ShowTips(r2CLogin.Message);
                IsInLogin = false;

                //通知登录失败
                var dataService = DataListenerServer.GetService("LoginResultData");
                DataListenerTools.AddData(dataService, Msg.LoginResultMsg);
                DataListenerTools.SetData(dataService, Msg.LoginResultMsg, false, true);
                return;
            }

            //保存微信token
            if (loginType == 5)
            {
                // Only login type 5 stores the token returned by the realm under the
                // "WechatLoginToken" preference.
                PlayerPrefs.SetString("WechatLoginToken", r2CLogin.WeChatLoginToken);
            }

            //不是重连，通知sdk 注册
            if (!isReconnection)
            {
                // onUserRegister fires only for a new user and onUserLogin for every first login;
                // a reconnection sends neither.
                if (r2CLogin.IsNewer)
                {
                    try
                    {
                        LoginHelper.CallJavaFunc("onUserRegister", r2CLogin.UserId.ToString());
                    }
                    catch (Exception e)
                    {

                    }
                }
                //通知sdk用户登录了，只有登录成功的时候，是重连，不需要再通知sdk了
                LoginHelper.CallJavaFunc("onUserLogin", r2CLogin.UserId.ToString());
            }

            ETModel.Session gateSession = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(r2CLogin.GateAddress); // 创建 Gate session
            if (SessionComponent.Instance == null)
            {
                ETModel.Game.Scene.AddComponent<ETModel.SessionComponent>().Session = gateSession;
            }
            else
            {
                ETModel.SessionComponent.Instance.Session = gateSession;
            }

            Debug.Log("3");

            // The hotfix SessionComponent is added once, then gets a fresh wrapper around the new
            // gate session on every login, so SessionComponent.Instance.Session below is the new
            // gate.
            if (Game.Scene.GetComponent<SessionComponent>() == null)
            {
                Game.Scene.AddComponent<SessionComponent>();
            }
            Game.Scene.GetComponent<SessionComponent>().Session = ComponentFactory.Create<Session, ETModel.Session>(gateSession, true);

            A0003_LoginGate_G2C g2CLoginGate = (A0003_LoginGate_G2C)await SessionComponent.Instance.Session.Call(new A0003_LoginGate_C2G() { GateLoginKey = r2CLogin.GateLoginKey }); // 登录gate

            //获取登录错误值，如果是登录超时
            if (g2CLoginGate.Error == 100006)
            {
                // Gate error 100006 ends the attempt like a realm error: a tip, the guard cleared
                // and false posted to the login result.
                FlyingComponent.Instance.ShowTips("登录超时！");
                IsInLogin = false;


                //通知登录失败
                var dataService = DataListenerServer.GetService("LoginResultData");
                DataListenerTools.AddData(dataService, Msg.LoginResultMsg);
                DataListenerTools.SetData(dataService, Msg.LoginResultMsg, false, true);
                return;
            }

                //保存登录方式
                PlayerPrefs.SetString("LoginVoucher", dataStr);

            Debug.Log("4");

            // Heartbeat and the Java "reyunInit" call happen only on a first login; a reconnection
            // skips both.
            if (!isReconnection)
            {

                SessionComponent.Instance.Session.AddComponent<HeartbeatComponent>();
                SessionComponent.Instance.Session.AddComponent<KCPUseManage>();

                Debug.Log("5");
                try
                {
                    LoginHelper.CallJavaFunc("reyunInit");
                }
                catch(Exception e)
                {

                }
            }
            // The guard is cleared here only after the whole chain has finished.
            IsInLogin = false;
        }


        /// <summary>
        /// 登录超时
        /// </summary>
        /// <returns></returns>
        private static IEnumerator OnLoginTimeOut()
        {
            // Waits 10 seconds of scaled game time, then posts false to the login result if a
            // login is still in progress; the guard is cleared only if the Login screen is still
            // current, so a player still there can try again.
            yield return new WaitForSeconds(10);


            if (IsInLogin)
            {
                //通知登录失败
                var dataService = DataListenerServer.GetService("LoginResultData");
                DataListenerTools.AddData(dataService,Msg.LoginResultMsg);
                DataListenerTools.SetData(dataService, Msg.LoginResultMsg, false, true);
            }

            
            //判断当前是否在登录界面
            if (ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Login))
            {
                FlyingComponent.Instance.ShowTips("登陆超时，请重新尝试");
                //还在登录界面
                IsInLogin = false;

            }
            else
            {
                //不在登录界面，即已经登录成功 或已经发起了登录请求
                Log.Info("登陆已成功，不需要操作");
            }

        }




        /// <summary>
        /// 在unity中调用Java代码执行指定的静态方法
        /// </summary>
        /// <param name="javaFuncName">Java静态方法名</param>
        /// <param name="args">需要传递的参数</param>
        public static void CallJavaFunc(string javaFuncName, params object[] args)
        {
            try
            {
                // Looks up UnityPlayer.currentActivity and calls the named method on it with args;
                // the using blocks release both Java references, and any exception is only logged,
                // so callers cannot tell whether the call reached Java.
                using (AndroidJavaClass jcPlayer = new AndroidJavaClass(JAVA_CLASS_Name))
                {
                    Debug.Log("6");
                    using (AndroidJavaObject jo = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        Debug.Log("7");
                        jo.Call(javaFuncName, args);
                    }
                }
            }
            catch (Exception e)
            {

                Debug.Log("callSdk error:" + e.Message);
            }
        }


        /// <summary>
        /// 在unity中调用Java代码执行指定的静态方法
        /// </summary>
        /// <param name="javaFuncName">Java静态方法名</param>
        /// <param name="args">需要传递的参数</param>
        public static string CallJavaFuncStr(string javaFuncName, params object[] args)
        {
            try
            {
                // Same lookup as CallJavaFunc but returns the Java string; on any exception it
                // logs and returns null, which GetChannelId treats as the default channel.
                using (AndroidJavaClass jcPlayer = new AndroidJavaClass(JAVA_CLASS_Name))
                {
                    using (AndroidJavaObject jo = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        return jo.Call<string>(javaFuncName, args);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Log("callSdk error:" + e.Message);
                return null;
            }
        }
    }
}
