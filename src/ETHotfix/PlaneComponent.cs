/*
 * Shared state for the partial plane component: the queued spawns, the local tick clock, the
 * refresh flag, the default pool and the loaded route configs.
 */
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;
using BDFramework.DataListener;
using LitJson;
using Lean.Pool;

namespace ETHotfix
{
    public partial class PlaneComponent:Component
    {
        public LeanGameObjectPool PlanePool;
        public List<PlaneData> m_PlaneDatas = new List<PlaneData>();
        public long ServerTime;
        private bool RefreshLock = false;
        public List<PathConfig> PathConfigs;
    }
}
