/*
 * Props for a level item view; DmgText is bound to the text property of the Text at child path
 * DmgText.
 */
using BDFramework.UFlux;
using BDFramework.UFlux.View.Props;
using UnityEngine.UI;

namespace ETHotfix
{
    public class PropsCannonMultipleItem : PropsBase
    {
        /// <summary>
        /// 伤害值
        /// </summary>
        [ComponentValueBind(typeof(Text), "text")]
        [TransformPath("DmgText")]
        public string DmgText;
    }
}
