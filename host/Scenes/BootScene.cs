/*
 * Builds the boot scene: one Services object, kept across loads, holding the game-wide managers
 * and the PoolManager; a list of keyed prefabs filled here and by the partial builders in the
 * class's other parts; and a BootLoader. Every prefab goes through AddPrefab, which passes it to
 * Engine.MakePrefab and pairs it with its key, and the list reaches the PoolManager only after all
 * builders have run. Mergeable and ToolTip are public helpers that the intro's egg prefab and the
 * main scene also use.
 */
using System.Collections.Generic;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;
using static Host.Kit;

namespace Host
{
    /// <summary>
    /// Build index 0: the services that live through the whole game, and the prefabs that the pools copy
    /// </summary>
    public static partial class BootScene
    {
        public const int BuildIndex = 0;

        public static void Build()
        {
            GameObject services = Obj("Services");
            // DontDestroyOnLoad keeps Services, and the PoolManager added to it later, alive when
            // BootLoader loads the next scene.
            Object.DontDestroyOnLoad(services);
            Add<SaveManager>(services);
            Add<OfflineTimeManager>(services);
            Add<SubscriptionsController>(services);
            Add<PurchasesInAppManager>(services);
            Add<AdsController>(services);
            Add<ScreenshotController>(services);
            Add<NotificationsManager>(services);
            Add<UnityAnalyticsManager>(services);
            Add<AudioController>(services);

            List<PoolManager.PrefabEntry> prefabs = new List<PoolManager.PrefabEntry>();
            AddPrefab(prefabs, "pingu", Penguin());
            AddPrefab(prefabs, "pingu_giftbox", GiftBox());
            AddPrefab(prefabs, "MotorScooter", MotorScooter());
            AddPrefab(prefabs, "MotorScooterPingu", ScooterPenguin());
            AddPrefab(prefabs, "RopeMask", Obj("RopeMask"));
            AddPrefab(prefabs, "merge_particle", Obj("MergeParticle"));
            AddPrefab(prefabs, "spawn_particle", Obj("SpawnParticle"));
            AddPrefab(prefabs, GlobalData.ParticleKeys.ConfettiFeedbackParticleKey, Obj("ConfettiParticle"));
            // The coin text particle's own poolKey is given the same GlobalData key it is listed
            // under.
            AddPrefab(prefabs, GlobalData.ParticleKeys.PinguCoinParticleKey, TextParticle("PinguCoinParticle", GlobalData.ParticleKeys.PinguCoinParticleKey));
            AddPrefab(prefabs, "ReduceTimeParticle", TextParticle("ReduceTimeParticle", "ReduceTimeParticle"));
            // The third argument names the on-screen object the reward flies to, CoinsText or
            // GemsText.
            AddPrefab(prefabs, "coins_particle_ui", UIParticle("CoinsParticle", "coins_particle_ui", "CoinsText"));
            AddPrefab(prefabs, "gem_particle_ui", UIParticle("GemParticle", "gem_particle_ui", "GemsText"));
            // Each partial builder adds its area's prefabs; by C# rules a partial method left
            // without a body is removed together with these calls.
            AddStorePrefabs(prefabs);
            AddLuckPrefabs(prefabs);
            AddMenuPrefabs(prefabs);
            AddIntroPrefabs(prefabs);

            PoolManager pools = Add<PoolManager>(services);
            // The list is set only now, after every builder has added to it; Set fills the
            // PoolManager's member named prefabs.
            Set(pools, "prefabs", prefabs);

            // loads the intro or the park
            Add<BootLoader>("BootLoader", null);
        }

        // the prefabs of each job's area, in the other files of this class
        static partial void AddStorePrefabs(List<PoolManager.PrefabEntry> prefabs);
        static partial void AddLuckPrefabs(List<PoolManager.PrefabEntry> prefabs);
        static partial void AddMenuPrefabs(List<PoolManager.PrefabEntry> prefabs);
        static partial void AddIntroPrefabs(List<PoolManager.PrefabEntry> prefabs);

        /// <summary>
        /// Keys are stored as given, with no check for a repeat; MakePrefab runs before the entry
        /// is listed.
        /// </summary>
        public static void AddPrefab(List<PoolManager.PrefabEntry> prefabs, string key, GameObject prefab)
        {
            Engine.MakePrefab(prefab);
            prefabs.Add(new PoolManager.PrefabEntry { key = key, prefab = prefab });
        }

        /// <summary>The parts every mergeable object has: sprite, animator, collider on the mergeables' layer, selectable</summary>
        public static T Mergeable<T>(string name, float size, params AnimationClip[] clips) where T : MergeableObject
        {
            GameObject go = Obj(name);
            SpriteRenderer sprite = Add<SpriteRenderer>(go);
            Animator animator = Animator(go, clips);
            // A square collider, size by size, e.g. 0.8 by 0.8 for the penguin, the egg and the
            // gift box.
            BoxCollider2D collider = Collider(go, size, size, MergeableLayer);
            Rigidbody2D body = Add<Rigidbody2D>(go);
            LeanSelectable selectable = Add<LeanSelectable>(go);
            T mergeable = Add<T>(go);
            Set(mergeable, "myLeanSelectable", selectable);
            Set(mergeable, "collider2d", collider);
            Set(mergeable, "rigidbody2d", body);
            // A mask of one bit: if MergeTargetLayer were 9, 1 << 9 gives 512.
            Set(mergeable, "mergeLayermask", (LayerMask)(1 << MergeTargetLayer));
            Set(mergeable, "animator", animator);
            Set(mergeable, "spriteRenderer", sprite);
            return mergeable;
        }

        static GameObject Penguin()
        {
            // Idle keys ColliderOn at its start (0 s) and switch at its end (0.2 s); merge keys
            // nothing.
            PinguBehavior penguin = Mergeable<PinguBehavior>("Pingu", 0.8f, Clip("idle", 1f, 0f, "ColliderOn"), Clip("merge", 0.3f), Clip("switch", 0.2f, 0.2f, "ColliderOn"));
            // With idle as the default state, a new copy runs the ColliderOn key at 0 s as soon as
            // it plays.
            penguin.GetComponent<Animator>().defaultState = "idle";
            // ColliderKey receives ColliderOn and calls EnableSelection(true) on the mergeable.
            Add<ColliderKey>(penguin.gameObject);
            penguin.selectedSortingOrder = 1;
            return penguin.gameObject;
        }

        static GameObject GiftBox()
        {
            // opening: the penguin comes out of the box, then the box goes
            PinguGiftBox box = Mergeable<PinguGiftBox>("PinguGiftBox", 0.8f, Clip("idle", 1f, 0f, "ColliderOn"), Clip("switch", 0.2f, 0.2f, "ColliderOn"), Clip("open", 0.6f, 0.4f, "SpawnPenguin", 0.5f, "FinishOpen"));
            box.GetComponent<Animator>().defaultState = "idle";
            Add<ColliderKey>(box.gameObject);
            return box.gameObject;
        }

        /// <summary>
        /// A plain object, not a mergeable: no collider of its own, and its two seal clips key no
        /// calls.
        /// </summary>
        static GameObject MotorScooter()
        {
            GameObject scooter = Obj("MotorScooter");
            Add<SpriteRenderer>(scooter);
            Animator(scooter, Clip("seal_idle", 1f), Clip("seal_pickupreward", 1f));
            // the remaining penguins' counter is the scooter's first text
            Text("RemainingPenguins", scooter.transform);
            ToolTip(scooter.transform, "FullGridTooltip", "THE_GRID_IS_FULL");
            // The toy notification sits 1.2 above with its own 0.8 collider on the touch layer, so
            // tapping CollectibleNotification hits it rather than the scooter.
            GameObject toy = Obj("CollectibleNotification", scooter.transform, 0, 1.2f);
            Collider(toy, 0.8f, 0.8f, TouchLayer);
            Add<LeanSelectable>(toy);
            Add<CollectibleInScooter>(toy);
            return scooter;
        }

        static GameObject ScooterPenguin()
        {
            GameObject go = Obj("ScooterPingu");
            SpriteRenderer sprite = Add<SpriteRenderer>(go);
            // Touchable through a 0.9 square on the touch layer and a selectable.
            Collider(go, 0.9f, 0.9f, TouchLayer);
            Add<LeanSelectable>(go);
            ScooterObject scooterObject = Add<ScooterObject>(go);
            GameObject piece = Obj("PuzzlePiece", go.transform, 0, 0.6f);
            Text("PieceCount", piece.transform);
            // The puzzle piece marker, 0.6 above, starts hidden.
            piece.SetActive(false);
            scooterObject.puzzlePieceObject = piece;
            scooterObject.positionToSpawnCoinParticle = Obj("CoinParticlePosition", go.transform, 0, 0.5f).transform;
            scooterObject.originalScale = Vector3.one;
            Set(scooterObject, "mySpriteRenderer", sprite);
            return go;
        }

        /// <summary>A floating text ("+10", "-1") that despawns itself at the end of its animation</summary>
        static GameObject TextParticle(string name, string poolKey)
        {
            GameObject root = Obj(name);
            GameObject child = Obj("Particle", root.transform);
            // The animated child holds the particle, but objectToDespawn is the root, so
            // DespawnParticle, keyed at 1 s at the end of Show, targets the root rather than the
            // child.
            PinguCoinParticle particle = Add<PinguCoinParticle>(child);
            particle.poolKey = poolKey;
            particle.objectToDespawn = root;
            particle.coinAmountText = Text("Amount", child.transform);
            Animator(child, Clip("Show", 1f, 1f, "DespawnParticle")).defaultState = "Show";
            return root;
        }

        /// <summary>A reward that flies to its counter on the screen (the object named target)</summary>
        public static GameObject UIParticle(string name, string poolKey, string target)
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            ParticleUI particle = Add<ParticleUI>(go);
            particle.poolKeyName = poolKey;
            particle.targetName = target;
            particle.normalScale = Vector3.one;
            particle.myText = Text("Text", go.transform);
            return go;
        }

        public static ToolTip ToolTip(Transform parent, string name, string text = "")
        {
            GameObject go = UI(name, parent);
            // The tip's CanvasGroup goes into its member myCanvasGroup; the text defaults to
            // empty, as the chest's tooltip leaves it.
            ToolTip tip = Add<ToolTip>(go);
            Set(tip, "myCanvasGroup", Add<CanvasGroup>(go));
            tip.tooltipText = Text("Text", go.transform, text);
            return tip;
        }
    }
}
