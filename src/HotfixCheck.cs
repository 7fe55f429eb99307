/*
 * Exercises LitJson round-tripping and delegate callbacks from inside the hot-update assembly.
 */
using DG.Tweening;
using LitJson;
using System;
using ETHotfix;
using LeanTouch = Lean.Touch.LeanTouch;


/// <summary>
/// 用于检查热更DLL载入
/// </summary>
public class HotfixCheck
{
    public class testclass
    {
        public int i = 1;
    }
    public static void Log()
    {
    }

    /// <summary>
    /// Serializes a testclass with i set to 2222, parses it back, then passes the JSON text to
    /// callback and the pair (1, 2) to callback2, in that order.
    /// </summary>
    public static async void TestAction(string s, string s2, Action<int, int> callback2, Action<string> callback)
    {
        var t = JsonMapper.ToJson(new testclass()
        {
            i = 2222
        });
        var a =JsonMapper.ToObject<testclass>(t);
        callback(t.ToString());
        int a1 = 1;
        int b = 2;
        callback2(a1, b);
    }
}
