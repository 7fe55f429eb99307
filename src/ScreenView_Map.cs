/*
 * The battle-map screen loads and shows the game window on the Bottom layer each time it is
 * entered, with no load guard, and closes it on exit.
 */
using BDFramework.UFlux;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using BDFramework.UI;

[ScreenView((int)global::Game.ScreenViewEnum.Map)]
public class ScreenView_Map : IScreenView
{
    public int Name { get; set; }
    public bool IsLoad { get; set; }

    public void BeginInit()
    {

        UIManager.Inst.LoadWindow(WinEnum.Win_Game);
        UIManager.Inst.ShowWindow(WinEnum.Win_Game, true,UILayer.Bottom);
        
    }


    public void BeginExit()
    {
        UIManager.Inst.CloseWindow(WinEnum.Win_Game, true);
    }
}
