/*
 * Keeps a pool of reusable copies for each prefab, keyed by strings set in the inspector. The
 * Pools table is built on first access from the prefabs list, and GetPrefabPool looks up a pool by
 * key. Spawn reuses a parked copy or instantiates a new one, then activates it. Despawn
 * deactivates a copy and parks it for the next Spawn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools of copies of prefabs, by key: a copy is made when no parked one is left, and parked again on Despawn
/// </summary>
public class PoolManager : Singleton<PoolManager>
{
    [SerializeField] private List<PrefabEntry> prefabs = new List<PrefabEntry>();

    private Dictionary<string, PrefabPool> pools;

    /// <summary>
    /// Built lazily, so the first access must come after the serialized prefabs list is filled.
    /// Entries added to prefabs later are not picked up. Dictionary.Add throws on a duplicate key,
    /// so every entry needs a unique key.
    /// </summary>
    public Dictionary<string, PrefabPool> Pools
    {
        get
        {
            if (pools == null)
            {
                pools = new Dictionary<string, PrefabPool>();
                foreach (PrefabEntry entry in prefabs)
                {
                    pools.Add(entry.key, new PrefabPool(entry.prefab));
                }
            }
            return pools;
        }
    }

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for a key that has no entry.
    /// </summary>
    public PrefabPool GetPrefabPool(string key)
    {
        return Pools[key];
    }

    [Serializable]
    public class PrefabEntry
    {
        public string key;
        public GameObject prefab;
    }

    public class PrefabPool
    {
        private GameObject prefab;
        /// <summary>
        /// A stack, so the copy despawned last is the first one reused.
        /// </summary>
        private Stack<GameObject> parkedObjects = new Stack<GameObject>();

        public PrefabPool(GameObject prefab)
        {
            this.prefab = prefab;
        }

        public GameObject Spawn()
        {
            GameObject spawned = TakeParkedObject();

            if (spawned == null)
            {
                // A newly made copy is not put in parkedObjects; it enters the stack only when it
                // is passed to Despawn.
                spawned = UnityEngine.Object.Instantiate(prefab);
            }

            spawned.SetActive(true);
            return spawned;
        }

        public GameObject Spawn(Vector3 position, Quaternion rotation)
        {
            GameObject spawned = TakeParkedObject();

            if (spawned == null)
            {
                spawned = UnityEngine.Object.Instantiate(prefab, position, rotation);
            }
            else
            {
                // A reused copy keeps its last transform, so this overload moves it into place.
                // The overload with no arguments leaves a reused copy where it was despawned.
                spawned.transform.position = position;
                spawned.transform.rotation = rotation;
            }

            spawned.SetActive(true);
            return spawned;
        }

        public void Despawn(GameObject spawned)
        {
            spawned.SetActive(false);

            // Contains keeps the same object from being parked twice, which would let two Spawn
            // calls hand out one object. The check scans the whole stack.
            if (!parkedObjects.Contains(spawned))
            {
                parkedObjects.Push(spawned);
            }
        }

        private GameObject TakeParkedObject()
        {
            // Objects destroyed with their scene are left behind
            while (parkedObjects.Count > 0)
            {
                GameObject parked = parkedObjects.Pop();
                // Unity's overloaded == reports a destroyed GameObject as null. Such entries are
                // popped and dropped until a live one is found or the stack is empty.
                if (parked != null)
                {
                    return parked;
                }
            }
            return null;
        }
    }
}
