/*
 * Props for a cannon-level panel; its PropsLevelItems list is bound through the TransformPath
 * attribute to the children under Panel/Content.
 */
using BDFramework.UFlux;
using BDFramework.UFlux.View.Props;
using Lean.Touch;
using System.Collections.Generic;
using UnityEngine;
using BDFramework.Mgr;
using BDFramework.UI;



namespace ETHotfix
{
    public class PropsCannonMultipleWindow : PropsBase
    {
        [TransformPath("Panel/Content")]
        public List<PropsCannonMultipleItem> PropsLevelItems = new List<PropsCannonMultipleItem>();
    }
}
