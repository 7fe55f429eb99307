// Stand-in server rules: the user's mails, claiming their rewards (one or all) and removing them.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        public readonly List<ProtoUserMail> Mails = new List<ProtoUserMail>
        {
            new ProtoUserMail { MailId = 1, Title = "欢迎来到游戏", Description = "送您一份见面礼。", Gold = 20000, Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm") },
            new ProtoUserMail { MailId = 2, Title = "新手礼包", Description = "红钻和狂暴道具，祝您好运。", RedDiamond = 10, ItemRewards = { new ItemInfo { ItemId = 101, Num = 2 } }, Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm") },
            new ProtoUserMail { MailId = 3, Title = "公告", Description = "每天登录都有奖励。", Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm") },
        };
    }

    public static partial class Rules
    {
        static void Mails(Conn c, Actor_GetUserMail m)
        {
            var r = new Actor_GetUserMail();
            r.Mails.AddRange(c.User.Mails);
            c.Send(r);
        }

        /// <summary>MailId -1 claims every unclaimed mail with a reward.</summary>
        static void MailReward(Conn c, Actor_GetUserMailReward m)
        {
            var u = c.User;
            var claim = u.Mails.Where(x => (m.MailId == -1 || x.MailId == m.MailId) && !x.IsGet && (x.Gold > 0 || x.RedDiamond > 0 || x.ItemRewards.Count > 0)).ToList();
            var r = new Actor_GetUserMailReward { MailId = m.MailId };
            if (claim.Count == 0)
            {
                r.Error = 1;
                r.Message = "没有可领取的奖励";
                c.Send(r);
                return;
            }
            foreach (var mail in claim)
            {
                mail.IsGet = mail.IsRead = true;
                r.Gold += mail.Gold;
                r.RedDiamond += mail.RedDiamond;
                foreach (var item in mail.ItemRewards) { r.ItemRewards.Add(item); u.AddItem(item.ItemId, item.Num); }
            }
            u.AddGold(r.Gold);
            u.AddRedDiamond(r.RedDiamond);
            c.Send(r);
            if (r.ItemRewards.Count > 0) c.Send(BagOf(u));
            Mails(c, null);
        }

        /// <summary>MailId -1 removes every mail; the updated list goes back.</summary>
        static void RemoveMail(Conn c, Actor_RemoveUserMail m)
        {
            c.User.Mails.RemoveAll(x => m.MailId == -1 || x.MailId == m.MailId);
            Mails(c, null);
        }
    }
}
