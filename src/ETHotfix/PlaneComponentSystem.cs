/*
 * Lets the framework's object system run PlaneComponent's own Awake when a PlaneComponent is
 * woken.
 */
using ETModel;

namespace ETHotfix {
    [ObjectSystem]
    public class PlaneComponentSystem : AwakeSystem<PlaneComponent> {
        public override void Awake(PlaneComponent self) {
            self.Awake();
        }
    }
}
