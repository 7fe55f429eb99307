using BDFramework.Mgr;
using UFlux;
using BDFramework.UFlux;
using Game;
using AlleMex;
namespace ETHotfix
{
    public partial class PlaneComponent
    {
      
    }
}
