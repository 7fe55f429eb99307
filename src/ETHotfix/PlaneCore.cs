/*
 * Flies a plane along its route: one route point per interval of game time, moving the plane (the parent of
 * the Image this sits on) between points, and calls EndAction at the route's end. Clear sends the plane to the
 * end at once. A trigger overlap with a bullet's Image is reported through OnCollisionAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    public class PlaneLocation
    {
        public float x;
        public float y;
        public float angle;
    }

    public class PlaneCore : MonoBehaviour
    {
        public Action EndAction;
        public Action<Collider2D, string> OnCollisionAction;
        public bool IsOnMove;

        private List<PlaneLocation> points;
        private string objectId;
        private float interval;
        private float elapsed;
        private int index;

        public void Init(List<PlaneLocation> points, string objectId, double interval, bool hasRoute)
        {
            this.points = points;
            this.objectId = objectId;
            this.interval = (float) interval;
            index = 0;
            elapsed = 0;
            IsOnMove = hasRoute;
        }

        public void Clear()
        {
            if (points != null)
                index = points.Count - 1;
        }

        void Update()
        {
            if (!IsOnMove || points == null)
                return;
            elapsed += Time.deltaTime;
            while (elapsed >= interval && index < points.Count - 1)
            {
                elapsed -= interval;
                index++;
            }

            if (index >= points.Count - 1)
            {
                IsOnMove = false;
                EndAction?.Invoke();
                return;
            }

            PlaneLocation a = points[index], b = points[index + 1];
            float t = elapsed / interval;
            transform.parent.position = new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, 0);
            transform.parent.eulerAngles = new Vector3(0, 0, a.angle);
        }

        void OnTriggerEnter2D(Collider2D other)
        {
            if (other.transform.parent != null && other.transform.parent.GetComponent<Bullet>() != null)
                OnCollisionAction?.Invoke(other, objectId);
        }
    }
}
