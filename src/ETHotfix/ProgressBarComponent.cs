/*
 * Publishes the live component through a static Instance that is set in Awake and cleared in
 * Dispose. It also holds a LeanGameObjectPool field and a map of ProgressBar entities keyed by
 * long.
 */
using System.Collections.Generic;
using BDFramework.ResourceMgr;
using ETModel;
using Lean.Pool;

namespace ETHotfix
{
    [ObjectSystem]
    public class ProgressBarComponentSystem : AwakeSystem<ProgressBarComponent>
    {
        public override void Awake(ProgressBarComponent self)
        {
            self.Awake();
        }
    }

    public class ProgressBarComponent : Component
    {
        public static ProgressBarComponent Instance { get; private set; }
        
        public LeanGameObjectPool progressPool;

        public void Awake()
        {
            Instance = this;
        }

        public override void Dispose()
        {
            base.Dispose();
            // After disposal Instance is null, so callers reaching it later must check for null.
            Instance = null;
        }

        private Dictionary<long, ProgressBar> progressBars = new Dictionary<long, ProgressBar>();
    }
}
