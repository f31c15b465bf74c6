using System.Collections.Generic;
using UnityEngine;
using static Host.Kit;

namespace Host
{
    public static partial class BootScene
    {
        static partial void AddIntroPrefabs(List<PoolManager.PrefabEntry> prefabs)
        {
            PinguEggBehavior egg = Mergeable<PinguEggBehavior>("PinguEgg", 0.8f, Clip("idle", 1f, 0f, "ColliderOn"), Clip("merge", 0.3f), Clip("switch", 0.2f, 0.2f, "ColliderOn"));
            egg.GetComponent<Animator>().defaultState = "idle";
            Add<ColliderKey>(egg.gameObject);
            AddPrefab(prefabs, "pingu_egg", egg.gameObject);
        }
    }

    /// <summary>The key of a mergeable's idle and switch animations that turns its collider back on (the merge and switch turn it off)</summary>
    public class ColliderKey : MonoBehaviour
    {
        void ColliderOn()
        {
            GetComponent<MergeableObject>().EnableSelection(true);
        }
    }
}
