/*
 * When a matched-player-minus-one notice arrives, only writes a debug log line. Neither the
 * session nor the message is read, and no data listener is updated.
 */
using System.Diagnostics;
using BDFramework.DataListener;
using ETHotfix;
using ETModel;
using BDebug = BDFramework.Core.Tools.BDebug;

namespace ETHotfix
{

    [MessageHandler]
    public class MeldaVexMatcherReduceOne_Handler : AMHandler<Actor_MeldaVexMatcherReduceOne_NTT>
    {
        protected override async ETTask Run(Session session, Actor_MeldaVexMatcherReduceOne_NTT message)
        {
            Log.Debug("匹配玩家-1");

            await ETTask.CompletedTask;
        }
    }

}
