/*
 * Gives its host object one background sprite and swaps it between a normal image and a boss image
 * when monster lists arrive. Awake sets the layer and adds a SpriteRenderer with the normal
 * sprite. It then registers the same handler on both the automatic and the manual monster refresh
 * services, and each refresh picks the sprite and the vertical offset. The static Instance points
 * at the live component until Dispose clears it.
 */
using BDFramework.ResourceMgr;
using Google.Protobuf.Collections;
using ETModel;
using UnityEngine;
using BDFramework.DataListener;

namespace ETHotfix
{
    [ObjectSystem]
    public class BackgroundComponentSystem : AwakeSystem<BackgroundComponent>
    {
        public override void Awake(BackgroundComponent self)
        {
            self.Awake();
        }
    }
    public class BackgroundComponent : Component
    {
        public static BackgroundComponent Instance
        {
            get;
            set;
        }

        SpriteRenderer spriteRenderer;
        public void Awake()
        {
            Instance = this;
            GameObject.layer = LayerNames.GetLayerInt("Background");
            Sprite sprite = BResources.Load<GameObject>("Prefabs/BackGround/background").GetComponent<SpriteRenderer>().sprite;
            spriteRenderer = GameObject.AddComponent<SpriteRenderer>();
            spriteRenderer.sprite = sprite;
            // An order of -10 draws the background beneath renderers with a higher order in the
            // same sorting layer.
            spriteRenderer.sortingOrder = -10;
            GameObject.transform.position = new Vector3(0, 1.76f, 0);
            // A boss anywhere in the list wins, because the loop breaks on it. With no boss, each
            // entry re-applies the normal sprite at y 1.76. An empty list leaves the current
            // sprite and position unchanged. The sprite is reloaded from resources on every entry
            // rather than cached.
            DataListenerTools.AddListener(DataListenerServer.GetService("AutoRefreshMonster"), Msg.AutoRefreshMonster, o =>
            {
                RepeatedField<Monster> monsterList = o as RepeatedField<Monster>;
                foreach (var info in monsterList)
                {
                    if (info.IsBoos)
                    {
                        spriteRenderer.sprite = BResources.Load<GameObject>("Prefabs/BackGround/bossbg").GetComponent<SpriteRenderer>().sprite;
                        GameObject.transform.position = new Vector3(0, 0f, 0);
                        break;
                    }
                    else
                    {
                        spriteRenderer.sprite = BResources.Load<GameObject>("Prefabs/BackGround/background").GetComponent<SpriteRenderer>().sprite;
                        GameObject.transform.position = new Vector3(0, 1.76f, 0);
                    }
                }
            });
            // This handler follows the same rule as the automatic refresh, so either message path
            // produces the same background.
            DataListenerTools.AddListener(DataListenerServer.GetService("ManualRefreshMonster"), Msg.ManualRefreshMonster, o =>
            {
                RepeatedField<Monster> monsterList = o as RepeatedField<Monster>;
                foreach (var info in monsterList)
                {
                    if (info.IsBoos)
                    {
                        spriteRenderer.sprite = BResources.Load<GameObject>("Prefabs/BackGround/bossbg").GetComponent<SpriteRenderer>().sprite;
                        GameObject.transform.position = new Vector3(0, 0f, 0);
                        break;
                    }
                    else
                    {
                        spriteRenderer.sprite = BResources.Load<GameObject>("Prefabs/BackGround/background").GetComponent<SpriteRenderer>().sprite;
                        GameObject.transform.position = new Vector3(0, 1.76f, 0);
                    }
                }
            });
            
            
        }

        public override void Dispose()
        {
            base.Dispose();
            // Cleared so that Instance no longer returns this disposed component.
            Instance = null;
        }
    }
}
