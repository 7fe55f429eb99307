/*
 * Moves a bullet straight up on game time, or towards its lock point in a boss round. When it leaves the
 * screen it hands its Image to TriggerAction, as a hit does, so its owner takes it back.
 */
using System;
using UnityEngine;

namespace ETHotfix
{
    public class Bullet : MonoBehaviour
    {
        public Action<Transform> TriggerAction;

        private const float Speed = 12f;
        private bool isLock;
        private Vector3 lockPoint;

        public void SetLock(Vector3 point)
        {
            isLock = true;
            lockPoint = point;
        }

        void Update()
        {
            Vector3 direction = isLock ? (lockPoint - transform.position).normalized : Vector3.up;
            transform.position = transform.position + direction * (Speed * Time.deltaTime);
            Vector3 p = transform.position;
            if (Math.Abs(p.x) > 4f || Math.Abs(p.y) > 7f)
                TriggerAction?.Invoke(transform.Find("Image"));
        }
    }
}
