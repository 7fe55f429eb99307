/*
 * The device SDK's side in the game: the GameSdkMgr behaviour that receives the SDK's callbacks, and the
 * device's network state.
 */
using UnityEngine;

namespace ETModel
{
    public class SdkMgr
    {
        public GameSdkMgr GameSdkMgr { get; set; }

        public NetworkReachability GetNetworkInfo()
        {
            return Application.internetReachability;
        }
    }
}
