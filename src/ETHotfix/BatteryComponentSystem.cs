/*
 * Hooks BatteryComponent into the awake pass, forwarding each Awake to the component's own Awake
 * method.
 */
using BDFramework.DataListener;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class BatteryComponentSystem : AwakeSystem<BatteryComponent>
	{
		public override void Awake(BatteryComponent self)
		{
			self.Awake();
		}
	}
}
