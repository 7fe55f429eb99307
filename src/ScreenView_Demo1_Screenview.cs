/*
 * A screen registered under HotfixEnumGame.Demo1 that only records whether it is loaded and logs
 * on entry and exit; its per-frame hooks do nothing.
 */
using UnityEngine;
using BDFramework.ScreenView;

[ScreenView((int)global::Game.ScreenViewEnum.Demo1)]
public class ScreenView_Demo1_Screenview : IScreenView
{
    public int Name { get; private set; }
    public bool IsLoad { get; private set; }

    public void BeginInit()
    {
        IsLoad = true;
        Debug.Log("进入demo1");
    }

    public void BeginExit()
    {
        IsLoad = false;
        Debug.Log("退出Test Screen 1");
    }

    public void Update(float delta)
    {
    }

    public void FixedUpdate(float delta)
    {
    }
}
