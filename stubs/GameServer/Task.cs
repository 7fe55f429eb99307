// Stand-in server rules: daily tasks, claiming their rewards (one or all) and the day and week liveness boxes.
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace GameServer
{
    public partial class UserState
    {
        public readonly List<ProtoUserTask> Tasks = new List<ProtoUserTask>
        {
            new ProtoUserTask { TaskId = 1, TaskName = "每日登录", TaskDescription = "登录游戏1次", CurrentValue = 1, FocusValue = 1, GoldReward = 2000, LivenessReward = 30 },
            new ProtoUserTask { TaskId = 2, TaskName = "新手上路", TaskDescription = "完成新手引导", CurrentValue = 1, FocusValue = 1, GoldReward = 3000, LivenessReward = 30 },
            new ProtoUserTask { TaskId = 3, TaskName = "红包猎手", TaskDescription = "在红包场击落100架飞机", CurrentValue = 0, FocusValue = 100, GoldReward = 5000, LivenessReward = 30 },
            new ProtoUserTask { TaskId = 8, TaskName = "在线奖励", TaskDescription = "领取1次在线奖励", CurrentValue = 0, FocusValue = 1, GoldReward = 2000, LivenessReward = 30 },
            new ProtoUserTask { TaskId = 9, TaskName = "商城购物", TaskDescription = "在商城购买1次", CurrentValue = 0, FocusValue = 1, GoldReward = 5000, LivenessReward = 30 },
        };
        public int TodayLiveness, WeekLiveness;
        public readonly bool[] DayBoxGot = new bool[5], WeekBoxGot = new bool[2];
    }

    public static partial class Rules
    {
        static readonly int[] DayBoxLiveness = { 30, 60, 90, 120, 150 }, WeekBoxLiveness = { 60, 600 };

        static void Tasks(Conn c, Actor_GetUserTask m)
        {
            var u = c.User;
            var r = new Actor_GetUserTask { TodayLiveness = u.TodayLiveness, WeekLiveness = u.WeekLiveness };
            r.UserTasks.AddRange(u.Tasks);
            r.DayBoxGetStates.AddRange(u.DayBoxGot);
            r.WeekBoxGetStates.AddRange(u.WeekBoxGot);
            r.DayBoxLivenessValue.AddRange(DayBoxLiveness);
            r.WeekBoxLivenessValue.AddRange(WeekBoxLiveness);
            c.Send(r);
        }

        /// <summary>Pays the finished, unclaimed tasks among these; returns gold and liveness paid.</summary>
        static (long gold, long liveness) PayTasks(UserState u, IEnumerable<ProtoUserTask> tasks)
        {
            long gold = 0, liveness = 0;
            foreach (var t in tasks.Where(t => !t.IsGet && t.CurrentValue >= t.FocusValue).ToList())
            {
                t.IsGet = true;
                gold += t.GoldReward;
                liveness += t.LivenessReward;
            }
            u.TodayLiveness += (int)liveness;
            u.WeekLiveness += (int)liveness;
            if (gold > 0) u.AddGold(gold);
            return (gold, liveness);
        }

        static void FinishTask(Conn c, Actor_FinishTask m)
        {
            var r = new Actor_FinishTask { TaskId = m.TaskId };
            (r.Gold, r.Liveness) = PayTasks(c.User, c.User.Tasks.Where(t => t.TaskId == m.TaskId));
            if (r.Liveness == 0) { r.Error = 1; r.Message = "任务未完成或已领取"; }
            c.Send(r);
        }

        static void TaskRewardAll(Conn c, Actor_OnkeyGetTaskReward m)
        {
            var r = new Actor_OnkeyGetTaskReward();
            (r.Gold, r.Liveness) = PayTasks(c.User, c.User.Tasks);
            if (r.Liveness == 0) { r.Error = 1; r.Message = "没有可领取的任务奖励"; }
            c.Send(r);
        }

        /// <summary>Box Index (1-based) opens once its liveness is reached: gold, and a battle item for the later ones.</summary>
        static void LivenessBox(Conn c, Actor_GetLivenessReward m)
        {
            var u = c.User;
            var got = m.IsWeek ? u.WeekBoxGot : u.DayBoxGot;
            var need = m.IsWeek ? WeekBoxLiveness : DayBoxLiveness;
            var r = new Actor_GetLivenessReward { Index = m.Index, IsWeek = m.IsWeek };
            int i = m.Index - 1;
            if (i < 0 || i >= got.Length || got[i] || (m.IsWeek ? u.WeekLiveness : u.TodayLiveness) < need[i])
            {
                r.Error = 1;
                r.Message = i >= 0 && i < got.Length && got[i] ? "宝箱已领取" : "活跃度不足";
                c.Send(r);
                return;
            }
            got[i] = true;
            r.Gold = (m.IsWeek ? 20000 : 2000) * m.Index;
            u.AddGold(r.Gold);
            if (m.IsWeek || m.Index > 2)
            {
                r.ItemRewards.Add(new ItemInfo { ItemId = 102, Num = 1 });
                u.AddItem(102, 1);
                c.Send(BagOf(u));
            }
            c.Send(r);
        }
    }
}
