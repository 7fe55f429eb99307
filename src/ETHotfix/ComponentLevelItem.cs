/*
 * Empty UFlux component, registered under a window resource path, that renders
 * PropsCannonMultipleItem props.
 */
using BDFramework.UFlux;
using BDFramework.UFlux.View.Props;
using UnityEngine.UI;

namespace ETHotfix
{
    [ComponentAttribute("Windows/UFlux/Level/Item", false)]
    public class ComponentLevelItem : Component<PropsCannonMultipleItem>
    {
        
    }
}
