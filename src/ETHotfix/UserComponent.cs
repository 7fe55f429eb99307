/*
 * Holds the player's basic info and several UI and session flags, published through a static
 * Instance. Awake creates two data listener servers that copy gold and red diamond totals from
 * update messages into User, so User has to be assigned before those messages arrive. Awake also
 * resets IsDropOnline to false.
 */
using BDFramework.DataListener;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class UserComponentSystem : AwakeSystem<UserComponent>
    {
        public override void Awake(UserComponent self)
        {
            self.Awake();
        }
    }

    public class UserComponent : Component
    {
        public static UserComponent Instance;
        
        public bool IsDropOnline;

        /// <summary>
        /// 是否在显示弹窗
        /// </summary>
        public bool IsShowPopoutWindows;

        public bool IsGameStart;

        public void Awake()
        {
            Instance  = this;
            DataListenerServer.Create("UpdateGold").AddListener(Msg.UpdateGold, o =>
            {
                // The payload is cast with as, so a payload of any other type gives null here.
                var gold = o as Actor_UpdateUserGold;
                this.User.Gold = gold.AllGold;
            });
            DataListenerServer.Create("UpdateRedDiamond").AddListener(Msg.UpdateRedDiamond, o =>
            {
                var redDiamond = o as Actor_UpdateUserRedDiamond;
                this.User.RedDiamond = redDiamond.AllRedDiamond;
            });
            this.IsDropOnline = false;
        }

        /// <summary>
        /// 玩家基本信息
        /// </summary>
        public User User { get; set; }

        public bool IsShowBoss = true;
    }
}
