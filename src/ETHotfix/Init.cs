/*
 * The start the host calls: registers the assembly's systems, handlers, events, windows and screens, adds the
 * hotfix components in the order their Awake needs, and opens the Login screen.
 */
using BDFramework.Mgr;
using BDFramework.ScreenView;

namespace ETHotfix
{
    public static class Init
    {
        public static void Start()
        {
            var assembly = typeof(Init).Assembly;
            // The assembly is registered before any AddComponent, so the awake systems of the
            // components below are known when each one is created.
            Game.EventSystem.Add(assembly);
            ManagerInstHelper.Load(assembly);

            // KCPLocalizationDispose posts Msg.UserIsOffLine through
            // DataListenerComponent.Instance, which exists from this point on.
            Game.Scene.AddComponent<DataListenerComponent>();
            Game.Scene.AddComponent<UserComponent>();
            Game.Scene.AddComponent<FlyingComponent>();
            Game.Scene.AddComponent<ChargeComponent>();
            Game.Scene.AddComponent<NoviceComponent>();
            // Window_Get reads item names through BagComponent.Instance, so the bag is in place
            // before any reward window shows.
            Game.Scene.AddComponent<BagComponent>();
            Game.Scene.AddComponent<RedPacketComponent>();
            Game.Scene.AddComponent<ItemGetComponent>();
            Game.Scene.AddComponent<ExchangeComponent>();
            Game.Scene.AddComponent<WorldBossComponent>();
            Game.Scene.AddComponent<GameBackgroundComponent>();
            Game.Scene.AddComponent<DBComponent>();
            Game.Scene.AddComponent<PlaneComponent>();
            Game.Scene.AddComponent<PlayerComponent>();
            Game.Scene.AddComponent<FireComponent>();
            Game.Scene.AddComponent<LeanTouchComponent>();
            Game.Scene.AddComponent<CannonMultipleComponent>();
            Game.Scene.AddComponent<BatteryComponent>();

            // Navigation starts last, so the Login screen finds every component above already
            // added.
            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Login);
        }
    }
}
