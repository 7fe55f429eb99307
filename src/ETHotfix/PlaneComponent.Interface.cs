using BDFramework.Mgr;
using BDFramework.UFlux;
using Game;
namespace ETHotfix
{
    public partial class PlaneComponent
    {
      
    }
}
