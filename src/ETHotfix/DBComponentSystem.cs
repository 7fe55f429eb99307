/*
 * Registers an AwakeSystem so that creating a DBComponent calls its own Awake.
 */
using UnityEngine;
using ETModel;
using System.Diagnostics;
using ETHotfix;
using BDFramework.DataListener;
using BDFramework.Mgr;
using Debug = UnityEngine.Debug;

namespace ETHotfix
{
    [ObjectSystem]
    public class DBComponentSystem : AwakeSystem<DBComponent>
    {
        public override void Awake(DBComponent self)
        {
            self.Awake();
        }
    }
}
