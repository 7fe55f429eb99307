/*
 * ET Awake and Update systems forward lifecycle calls to OperaComponent. On each right-button
 * press it casts a ray from the main camera up to 1000 units against the "Map" layer and records
 * the hit point in ClickPoint and in the reused frameClickMap; a miss leaves both unchanged.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class OperaComponentAwakeSystem : AwakeSystem<OperaComponent>
    {
        public override void Awake(OperaComponent self)
        {
            self.Awake();
        }
    }

    [ETModel.ObjectSystem]
    public class OperaComponentUpdateSystem : UpdateSystem<OperaComponent>
    {
        public override void Update(OperaComponent self)
        {
            self.Update();
        }
    }

    public class OperaComponent : Component
    {
        public Vector3 ClickPoint;

        public int mapMask;

        public void Awake()
        {
            mapMask = LayerMask.GetMask("Map");
        }

        private readonly ETModel.Frame_ClickMap frameClickMap = new ETModel.Frame_ClickMap();

        public void Update()
        {
            // GetMouseButtonDown(1) is true only in the frame the right button goes down, so
            // holding it records a single point.
            if (Input.GetMouseButtonDown(1))
            {
                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit raycastHit, 1000f, mapMask))
                {
                    ClickPoint = raycastHit.point;
                    frameClickMap.X = ClickPoint.x;
                    frameClickMap.Y = ClickPoint.y;
                    frameClickMap.Z = ClickPoint.z;
                }
            }
        }


    }
}
