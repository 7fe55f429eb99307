// Stand-in for Lean Pool: a pool component that spawns clones of its prefab, reuses despawned ones and, at
// capacity, recycles the oldest spawned clone.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Pool
{
    public class LeanGameObjectPool : MonoBehaviour
    {
        public enum NotificationType { None, SendMessage, BroadcastMessage, IPoolable, BroadcastIPoolable }

        public GameObject Prefab;
        /// <summary>
        /// Notification, Preload, Persist and Stamp are never read here: unlike Lean Pool, no
        /// clones are preloaded, no spawn or despawn messages are sent and clone names are not
        /// stamped.
        /// </summary>
        public NotificationType Notification;
        public int Preload;
        public int Capacity;
        public bool Recycle;
        public bool Persist;
        public bool Stamp;
        public bool Warnings = true;

        List<GameObject> spawned = new List<GameObject>(), despawned = new List<GameObject>();

        void Awake() { spawned = new List<GameObject>(); despawned = new List<GameObject>(); }

        public GameObject Spawn(Vector3 position, Quaternion rotation, Transform parent = null) => Spawn(position, rotation, parent, true);

        public GameObject Spawn(Vector3 position, Quaternion rotation, Transform parent, bool worldPositionStays)
        {
            if (Prefab == null) { if (Warnings) Debug.LogWarning("LeanGameObjectPool " + name + ": no prefab"); return null; }
            spawned.RemoveAll(g => g == null);
            despawned.RemoveAll(g => g == null);
            GameObject clone;
            if (despawned.Count > 0) { clone = despawned[despawned.Count - 1]; despawned.RemoveAt(despawned.Count - 1); }
            else if (Capacity > 0 && spawned.Count >= Capacity)
            {
                if (!Recycle) return null;
                clone = spawned[0];
                spawned.RemoveAt(0);
                clone.SetActive(false);
            }
            else clone = Instantiate(Prefab, transform);
            clone.transform.SetParent(parent, false);
            if (worldPositionStays) clone.transform.position = position; else clone.transform.localPosition = position;
            clone.transform.localRotation = rotation;
            spawned.Add(clone);
            clone.SetActive(true);
            return clone;
        }

        public void Despawn(GameObject clone, float t = 0)
        {
            if (t > 0) { StartCoroutine(DespawnLater(clone, t)); return; }
            if (clone == null || !spawned.Remove(clone)) { if (Warnings) Debug.LogWarning("LeanGameObjectPool " + name + ": not spawned here: " + clone); return; }
            clone.SetActive(false);
            clone.transform.SetParent(transform, false);
            despawned.Add(clone);
        }

        IEnumerator DespawnLater(GameObject clone, float t)
        {
            yield return new WaitForSeconds(t);
            Despawn(clone);
        }

        public void DespawnAll()
        {
            foreach (var g in spawned.ToArray()) Despawn(g);
        }
    }

    /// <summary>
    /// This class is empty here, while Lean Pool's static LeanPool class offers Spawn and Despawn.
    /// </summary>
    public static class LeanPool { }
}
