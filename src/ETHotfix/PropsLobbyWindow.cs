/*
 * The lobby window's props (it holds no data of its own).
 */
using BDFramework.UFlux.View.Props;

namespace ETHotfix
{
    public class PropsLobbyWindow : PropsBase
    {
    }
}
