/*
 * When a matched-player-plus-one notice arrives, only writes a debug log line. Neither the session
 * nor the message is used.
 */
using System.Diagnostics;
using BDebug = BDFramework.Core.Tools.BDebug;
using ETModel;

namespace ETHotfix
{

    [MessageHandler]
    public class MeldaVexMatcherPlusOne_Handler : AMHandler<Actor_MeldaVexMatcherPlusOne_NTT>
    {
        protected override async ETTask Run(Session session, Actor_MeldaVexMatcherPlusOne_NTT message)
        {
            Log.Debug("匹配玩家+1");

            await ETTask.CompletedTask;
        }
    }

}
