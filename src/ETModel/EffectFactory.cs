/*
 * Shows the battle's effects: an effect object placed at a world point that removes itself after its time,
 * and the gold numbers that fly up from kills.
 */
using UnityEngine;

namespace ETModel
{
    public class EffectFactory
    {
        public static EffectFactory Inst { get; } = new EffectFactory();

        public void ShowEffect(string name, Vector3 pos, string animName, float time)
        {
            var effect = new GameObject(name + "/" + animName);
            effect.transform.position = pos;
            Object.Destroy(effect, time);
        }

        public void ShowDiJiLaiXi(Vector3 pos)
        {
            ShowEffect("dijilaixi", pos, "dijilaixi", 2f);
        }

        public void ShowGoldNum(Vector3 pos, long gold)
        {
            ShowEffect("goldnum+" + gold, pos, "goldnum", 1f);
        }

        public void ShowXiaoBossJinbiGold(Vector3 pos, long gold)
        {
            ShowEffect("xiaobossjinbi+" + gold, pos, "xiaobossjinbi", 2f);
        }

        public void ShowBossJinbiGold(Vector3 pos, long gold)
        {
            ShowEffect("bossjinbi+" + gold, pos, "bossjinbi", 3f);
        }
    }
}
