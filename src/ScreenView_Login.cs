/*
 * The login screen loads its three windows only once, guarded by IsLoad, but shows the login
 * window on every entry. It then hides a scene object named Window_Loading if one exists.
 * BeginExit closes the login and notice windows and leaves Flying open.
 */
using BDFramework;
using BDFramework.UFlux;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using BDFramework.UI;
using UnityEngine;
[ScreenView((int)global::Game.ScreenViewEnum.Login)]
public class ScreenView_Login : IScreenView
{
    public int Name { get; private set; }
    public bool IsLoad { get; private set; }

    public void BeginInit()
    {
        //加载界面
        if (IsLoad == false)
        {
            IsLoad = true;
            UIManager.Inst.LoadWindow(WinEnum.Win_Login);
            UIManager.Inst.LoadWindow(WinEnum.Win_Flying);
            UIManager.Inst.LoadWindow(WinEnum.Win_Notice);
        }
        //显示登陆授权界面
        UIManager.Inst.ShowWindow(WinEnum.Win_Login, true,UILayer.Bottom);

        Debug.Log("进入Login");
        // GameObject.Find only returns active objects, so after the first hide this is null and
        // the SetActive call is skipped.
        var loadingWindow = GameObject.Find("Window_Loading");
        if (loadingWindow != null)
        {
            loadingWindow.SetActive(false);
        }
    }


    public void BeginExit()
    {
        UIManager.Inst.CloseWindow(WinEnum.Win_Login, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Notice, true);
    }
}
