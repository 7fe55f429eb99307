// Stand-in server rules: realm login, gate login, user info, lobby maps, match and heartbeat.
using System;
using ETHotfix;

namespace GameServer
{
    public static partial class Rules
    {
        const int AccountEmpty = 200102, WeChatTokenInvalid = 200207, GateKeyInvalid = 100006;

        static void Realm(Conn c, A0002_Login_C2R m)
        {
            var r = new A0002_Login_R2C();
            if (string.IsNullOrEmpty(m.DataStr))
            {
                r.Error = AccountEmpty;
                r.Message = "账号不能为空";
                c.Reply(m, r);
                return;
            }
            UserState user;
            bool isNew = false;
            if (m.LoginType == (int)LoginType.WeChat)
            {
                if (!World.WeChatTokens.TryGetValue(m.DataStr, out user))
                {
                    r.Error = WeChatTokenInvalid;
                    r.Message = "微信授权已失效";
                    c.Reply(m, r);
                    return;
                }
            }
            else user = World.Account(m.LoginType + ":" + m.DataStr, out isNew);
            if (m.LoginType == (int)LoginType.WechatCode)
            {
                r.WeChatLoginToken = Guid.NewGuid().ToString("N");
                World.WeChatTokens[r.WeChatLoginToken] = user;
            }
            r.GateAddress = Program.Address;
            r.GateLoginKey = World.Random.NextInt64(1, long.MaxValue);
            World.GateKeys[r.GateLoginKey] = user;
            r.UserId = user.UserId;
            r.IsNewer = isNew;
            c.Reply(m, r);
        }

        static void Gate(Conn c, A0003_LoginGate_C2G m)
        {
            var r = new A0003_LoginGate_G2C();
            if (!World.GateKeys.Remove(m.GateLoginKey, out var user))
            {
                r.Error = GateKeyInvalid;
                r.Message = "登录超时";
                c.Reply(m, r);
                return;
            }
            c.User = user;
            user.Conn = c;
            r.UserID = user.UserId;
            c.Reply(m, r);
            c.Send(new Actor_GamerEnterRoom_Ntt());
        }

        static void UserInfo(Conn c, A1001_GetUserInfo_C2G m)
        {
            var u = c.User;
            c.Reply(m, new A1001_GetUserInfo_G2C
            {
                User = new User
                {
                    UserId = u.UserId, NickName = u.NickName, Gold = u.Gold, RedDiamond = u.RedDiamond, VIP = u.VIP,
                    IsRealName = u.IsRealName, IsTodayUser = true, Icon = "", ServerTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                }
            });
        }

        static void LobbyMaps(Conn c, C2G_GetLobbyMapInfo m)
        {
            var r = new G2C_GetLobbyMapInfo();
            r.LobbyMapInfos.Add(new LobbyMapInfo { Id = 1, MapName = "金币场", MinGod = 0, MaxGod = 100000000 });
            r.LobbyMapInfos.Add(new LobbyMapInfo { Id = 2, MapName = "红包场", MinGod = 0, MaxGod = 100000000 });
            c.Reply(m, r);
        }

        static void Match(Conn c, C2G_StartMatch_Req m) => c.Reply(m, new G2C_StartMatch_Back());

        static void Heartbeat(Conn c, C2G_Heartbeat m) { }
    }
}
