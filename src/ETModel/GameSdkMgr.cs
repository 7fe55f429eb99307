/*
 * Sits on the "Global" object and takes the device SDK's messages (sign-in and pay results, the app going to
 * and coming back from the background), passing each to the hot-update callback set for it.
 */
using System;
using UnityEngine;

namespace ETModel
{
    public class GameSdkMgr : MonoBehaviour
    {
        public Action<string> OnWxLoginCallback;
        public Action<string> OnAliPayCallback;
        public Action OnEnterBackGround;
        public Action OnExitBackGround;

        public void WxLoginCallback(string result)
        {
            OnWxLoginCallback?.Invoke(result);
        }

        public void AliPayCallback(string result)
        {
            OnAliPayCallback?.Invoke(result);
        }

        void OnApplicationPause(bool pause)
        {
            if (pause) OnEnterBackGround?.Invoke();
            else OnExitBackGround?.Invoke();
        }
    }
}
