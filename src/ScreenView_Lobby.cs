/*
 * The lobby screen. On its first entry it loads every lobby window once and shows three of them:
 * the menu on the Center layer, the lobby window on Bottom and Flying on Top. On later entries it
 * only shows those three again. The rest stay loaded but hidden until something else shows them.
 * IsLoad is the only state, and this class never resets it.
 */
using UnityEngine;
using BDFramework.UFlux;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using BDFramework.UI;

[ScreenView((int)global::Game.ScreenViewEnum.Lobby)]
public class ScreenView_Lobby : IScreenView
{
    public int Name { get; private set; }
    public bool IsLoad { get; private set; }

    public void BeginInit()
    {
        // IsLoad decides between the one-time load path and the cheaper re-show path below.
        if (IsLoad == false)
        {
            // IsLoad is set before any window loads, so this branch runs at most once for the life
            // of this screen object.
            IsLoad = true;
            // Win_Pay is loaded but never shown by this screen; like most windows in this block,
            // it waits for a ShowWindow call from elsewhere.
            UIManager.Inst.LoadWindow(WinEnum.Win_Pay);
            UIManager.Inst.LoadWindow(WinEnum.Win_LobbyMenu);
            // A window is loaded before it is shown; each shown window goes straight after its own
            // LoadWindow call.
            UIManager.Inst.ShowWindow(WinEnum.Win_LobbyMenu, true, UILayer.Center);
            UIManager.Inst.LoadWindow(WinEnum.Win_Lobby);
            UIManager.Inst.ShowWindow(WinEnum.Win_Lobby, true, UILayer.Bottom);
            UIManager.Inst.LoadWindow(WinEnum.Win_DiscountStore);
            UIManager.Inst.LoadWindow(WinEnum.Win_Task);
            UIManager.Inst.LoadWindow(WinEnum.Win_Get);
            UIManager.Inst.LoadWindow(WinEnum.Win_FuLi);
            UIManager.Inst.LoadWindow(WinEnum.Win_Rank);
            UIManager.Inst.LoadWindow(WinEnum.Win_Popout);
            UIManager.Inst.LoadWindow(WinEnum.Win_Setting);
            UIManager.Inst.LoadWindow(WinEnum.Win_RedPocket);
            UIManager.Inst.LoadWindow(WinEnum.Win_HeroInfos);
            UIManager.Inst.LoadWindow(WinEnum.Win_FirstCharge);
            UIManager.Inst.LoadWindow(WinEnum.Win_Shop);
            Debug.Log("进入Lobby");
            UIManager.Inst.LoadWindow(WinEnum.Win_Exchange);
            UIManager.Inst.LoadWindow(WinEnum.Win_Email);
            UIManager.Inst.LoadWindow(WinEnum.Win_Flying);
            UIManager.Inst.ShowWindow(WinEnum.Win_Flying, true,UILayer.Top);
            UIManager.Inst.LoadWindow(WinEnum.Win_BuyItem);
            UIManager.Inst.LoadWindow(WinEnum.Win_Vip);
            UIManager.Inst.LoadWindow(WinEnum.Win_Relief);
            UIManager.Inst.LoadWindow(WinEnum.Win_Novice);
            UIManager.Inst.LoadWindow(WinEnum.Win_Help);
            UIManager.Inst.LoadWindow(WinEnum.Win_PaoBeiLevelUp);
            UIManager.Inst.LoadWindow(WinEnum.Win_PlaneIn);
            UIManager.Inst.LoadWindow(WinEnum.Win_YiYuanLiBao);
            UIManager.Inst.LoadWindow(WinEnum.Win_DayLimitGift);
            UIManager.Inst.LoadWindow(WinEnum.Win_RedPocketEx);
            UIManager.Inst.LoadWindow(WinEnum.Win_NewUserActivity);
            UIManager.Inst.LoadWindow(WinEnum.Win_RealName);
            UIManager.Inst.LoadWindow(WinEnum.Win_SpecialGet);
            UIManager.Inst.LoadWindow(WinEnum.Win_YaoQianShu);
            UIManager.Inst.LoadWindow(WinEnum.Win_JuBaoPen);
            UIManager.Inst.LoadWindow(WinEnum.Win_Treasure);
            UIManager.Inst.LoadWindow(WinEnum.Win_Kuang);
            // The return skips the re-show block, because the three visible windows were already
            // shown above.
            return;
        }
        // These re-show calls use the same layers as the first entry, so the windows keep their
        // stacking after the screen is left and entered again.
        UIManager.Inst.ShowWindow(WinEnum.Win_LobbyMenu, true, UILayer.Center);
        UIManager.Inst.ShowWindow(WinEnum.Win_Lobby, true, UILayer.Bottom);
        UIManager.Inst.ShowWindow(WinEnum.Win_Flying, true, UILayer.Top);
    }


    /// <summary>
    /// Closes each lobby window with the same true flag, including the ones never shown. IsLoad
    /// stays true, so the next BeginInit takes the re-show path and relies on the windows loaded
    /// the first time.
    /// </summary>
    public void BeginExit()
    {
        UIManager.Inst.CloseWindow(WinEnum.Win_Pay, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_LobbyMenu, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Lobby, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_DiscountStore, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Task, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Get, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_FuLi, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Rank, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Popout, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Setting, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_RedPocket, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_HeroInfos, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_FirstCharge, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Shop, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Exchange, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Email, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Flying, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_BuyItem, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Vip, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Relief, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Novice, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Help, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_PaoBeiLevelUp, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_PlaneIn, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_YiYuanLiBao, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_DayLimitGift, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_RedPocketEx, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_NewUserActivity, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_RealName, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_SpecialGet, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_YaoQianShu, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_JuBaoPen, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Treasure, true);
        UIManager.Inst.CloseWindow(WinEnum.Win_Kuang, true);
        Debug.Log("退出Lobby");

    }

    /// <summary>
    /// The per-frame hooks are empty; all of the lobby's work happens on entry and exit.
    /// </summary>
    public void Update(float delta)
    {
    }

    public void FixedUpdate(float delta)
    {
    }
}
