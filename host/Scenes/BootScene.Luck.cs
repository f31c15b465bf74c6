/*
 * Builds the golden fish prefab: a sprite, a 1 by 1 collider on the touch layer and a selectable,
 * the last two handed to SparkleBehavior, plus one swim animation.
 */
using System.Collections.Generic;
using Lean.Touch;
using UnityEngine;
using static Host.Kit;

namespace Host
{
    public static partial class BootScene
    {
        /// <summary>The golden fish: tapped for its coins, or gone when its swim ends</summary>
        static partial void AddLuckPrefabs(List<PoolManager.PrefabEntry> prefabs)
        {
            GameObject fish = Obj("GoldenFish");
            Add<SpriteRenderer>(fish);
            SparkleBehavior sparkle = Add<SparkleBehavior>(fish);
            sparkle.myCollider = Collider(fish, 1f, 1f, TouchLayer);
            sparkle.mySelectable = Add<LeanSelectable>(fish);
            // Swim is 20 seconds long with DespawnByTime keyed at 20, its end.
            sparkle.myAnimator = Animator(fish, Clip("swim", 20f, 20f, nameof(SparkleBehavior.DespawnByTime)));
            sparkle.myAnimator.defaultState = "swim";
            AddPrefab(prefabs, "sparkle_particle", fish);
        }
    }
}
