/*
 * Spawns penguins and penguin gift boxes from pools onto merge bases, records spawns and despawns
 * in the world save data, and raises events for listeners. Penguin data comes from the serialized
 * penguinsData array, indexed by order. Awake groups that data by category so category lookups
 * need no scan. A spawn may also mark puzzle pieces pending through PuzzleController and show a
 * puzzle-piece particle above the new object. On both spawn and despawn, the save data is updated
 * before the event fires.
 */
using Google2u;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PingusManager : Singleton<PingusManager>
{
    [SerializeField]
    private PenguinSO[] penguinsData;

    public delegate void SpawnEvent(int order, SpawnType spawnType, MergeableType mergeableType);
    public event SpawnEvent OnPenguinSpawn;
    public delegate void DespawnEvent(int order, DespawnType despawnType, MergeableType mergeableType);
    public event DespawnEvent OnPenguinDespawn;

    /// <summary>
    /// penguinCategories keeps the first PenguinCategorySO seen for each category id, in the order
    /// categories first appear in penguinsData. penguinsByCategory keeps every penguin for each id,
    /// in array order.
    /// </summary>
    private List<PenguinCategorySO> penguinCategories = new List<PenguinCategorySO>();
    private Dictionary<PenguinCategory, List<PenguinSO>> penguinsByCategory = new Dictionary<PenguinCategory, List<PenguinSO>>();

    public int PenguinsCount { get { return penguinsData.Length; } }

    private void Awake()
    {
        InitializeManager();
    }

    private void InitializeManager()
    {
        // Example: penguins A (Babies), B (Cooks) and C (Babies) give categories [Babies, Cooks]
        // and the lists Babies→[A, C] and Cooks→[B].
        foreach (PenguinSO penguin in penguinsData)
        {
            PenguinCategory category = penguin.category.categoryId;

            if (penguinsByCategory.ContainsKey(category))
            {
                penguinsByCategory[category].Add(penguin);
            }
            else
            {
                penguinCategories.Add(penguin.category);
                penguinsByCategory.Add(category, new List<PenguinSO>() { penguin });
            }
        }
    }

    public void SpawnPenguin(int order, SpawnType spawnType, MergeableType mergeableType, MergeableBase mergeBase, PuzzlePiecesContainer puzzleContainer = null)
    {
        GameObject newPenguin = null;
        // Character and GiftBox each use their own pool and component. Any other type places no
        // object but still gets the save-data update, sound and event below.
        if (mergeableType == MergeableType.Character)
        {
            newPenguin = Singleton<PoolManager>.Instance.GetPrefabPool("pingu")
                .Spawn(mergeBase.BasePosition, Quaternion.identity);
            
            PinguBehavior newPenguinBehavior = newPenguin.GetComponent<PinguBehavior>();
            newPenguinBehavior.Init(GetPenguinDataByOrder(order));

            mergeBase.SetMergeableObject(newPenguinBehavior);

            SetPuzzleParticle(newPenguin, puzzleContainer);
        }
        else if (mergeableType == MergeableType.GiftBox)
        {
            newPenguin = Singleton<PoolManager>.Instance.GetPrefabPool("pingu_giftbox").Spawn(mergeBase.BasePosition, Quaternion.identity);
            PinguGiftBox newGiftboxBehavior = newPenguin.GetComponent<PinguGiftBox>();
            newGiftboxBehavior.Init(GetPenguinDataByOrder(order));

            mergeBase.SetMergeableObject(newGiftboxBehavior);

            SetPuzzleParticle(newPenguin, puzzleContainer);
        }

        // An order outside penguinsData throws here, before anything is recorded or raised, even
        // if an object was already placed above.
        PenguinCategory category = penguinsData[order].category.categoryId;
        Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.OnPenguinSpawn(order, category, spawnType, mergeableType);

        if (spawnType == SpawnType.ByMerge)
        {
            PlayMergeSound();
        }

        OnPenguinSpawn?.Invoke(order, spawnType, mergeableType);
    }

    private void PlayMergeSound()
    {
        int randSound = UnityEngine.Random.Range(1, 6);
        AudioController.instance.PlaySound("merge_penguins" + randSound);
    }

    private void SetPuzzleParticle(GameObject pinguObject, PuzzlePiecesContainer puzzleContainer)
    {
        // Nothing happens unless the container exists and is flagged hasPuzzle. The tutorial path
        // marks one fixed piece. Otherwise puzzleCounter random pieces of the container's category
        // are marked; for example, 3 gives three pending pieces but still only one particle.
        if (puzzleContainer != null && puzzleContainer.hasPuzzle)
        {
            if (puzzleContainer.isTutorial)
            {
                PuzzleController.instance.SetTutorialPiecePending();
            }
            else
            {
                for (int i = 0; i < puzzleContainer.puzzleCounter; i++)
                {
                    PuzzleController.instance.SetRandomPiecePending(puzzleContainer.category);
                }
            }

            string multiplyText = "";

            // With an initialized, active subscription the particle text shows the multiplier,
            // e.g. "x2" for a multiplier of 2; otherwise the text stays empty.
            if (Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
            {
                multiplyText = "x" + Singleton<SubscriptionsController>.Instance.mySubscriptionData.PuzzlePieceMultiplier;
            }

            ParticleManager.instance.SpawnBunchOfParticles(1, "puzzle_piece_particle_ui", null, pinguObject.transform.position + (Vector3.up * 1.1f), conText: multiplyText);
        }
    }

    public void DespawnPenguin(int order, DespawnType despawnType, MergeableType mergeableType)
    {
        Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.OnPenguinDespawn(order, despawnType, mergeableType);
        OnPenguinDespawn?.Invoke(order, despawnType, mergeableType);
    }

    public int GetPenguinIdByOrder(int order)
    {
        return penguinsData[order].id;
    }

    public PenguinSO GetPenguinDataByOrder(int order)
    {
        return penguinsData[order];
    }

    public List<PenguinSO> GetPenguinListByCategory(PenguinCategory category)
    {
        // Throws KeyNotFoundException for a category that no penguin in penguinsData belongs to.
        return penguinsByCategory[category];
    }

    public List<PenguinCategorySO> GetAllPenguinCategories()
    {
        // Returns the internal list itself, so changes made by the caller alter this manager's
        // list.
        return penguinCategories;
    }
}
