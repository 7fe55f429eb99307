// Stand-in for the Java bridge to the device SDKs (UnityPlayer.currentActivity): the channel id from the host's
// settings, WeChat sign-in answering on a later frame through "Global".WxLoginCallback with one code per device (its
// PlayerPrefs file), billing that never pays, and every other call only logged.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }

        public ReturnType GetStatic<ReturnType>(string fieldName)
        {
            // Any class answers currentActivity here and any other field throws; Unity reads the
            // named Java static field.
            if (typeof(ReturnType) == typeof(AndroidJavaObject) && fieldName == "currentActivity") return (ReturnType)(object)new AndroidJavaObject("currentActivity");
            throw new InvalidOperationException("java: no static field " + className + "." + fieldName);
        }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            Debug.Log("java: " + methodName + "(" + string.Join(", ", (args ?? new object[0]).Select(a => a?.ToString())) + ")");
            switch (methodName)
            {
                case "getChannelID":
                    return (ReturnType)(object)HostSettings.ChannelId;
                case "wxLogin":
                    var device = System.Text.Encoding.UTF8.GetBytes(System.IO.Path.GetFullPath(HostSettings.PlayerPrefsFile));
                    var code = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(device)).Substring(0, 16).ToLowerInvariant();
                    HostLoop.Post(() =>
                    {
                        var global = GameObject.Find("Global");
                        if (global == null) Debug.LogError("java: wxLogin answer has no Global object");
                        else HostLoop.SendMessage(global, "WxLoginCallback", "0|" + code);
                    });
                    break;
                case "Alipay":
                case "WechatPay":
                    Debug.Log("java: " + methodName + " is billing: nothing is paid here, no payment is reported");
                    break;
            }
            return default;
        }

        /// <summary>
        /// Empty here; Unity's Dispose releases the reference to the Java object.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
