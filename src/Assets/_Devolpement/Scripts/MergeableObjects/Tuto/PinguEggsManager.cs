/*
 * Spawns pooled egg objects on a merge base and reports egg spawns and despawns to anyone
 * subscribed. Egg data lives in the serialized eggsData array, and order is used directly as the
 * index into that array. SpawnPenguinEgg builds an object only for MergeableType.Egg, but for any
 * type it still plays the merge sound on merges and raises OnEggSpawn. DespawnPenguinEgg only
 * raises OnEggDespawn.
 */
using System;
using UnityEngine;

public enum DespawnType { ByMerge, ByDrag, ByOpenGiftbox, ByRecycle}
public enum SpawnType { ByMerge, ByDrag, ByOpenGiftbox, ByCreate, ByDefault}
public enum PenguinCategory { Babies, Hardworking, Cooks, Scientists, Pirates, Ninjas, Schoolers, Police, Artists, Firefighters, Superheroes, Kings, DeepSea, Lost, TheSnow, EasterBunny, Queens, Holidays, Winter, Summer, Space, FarWest, None}

public class PinguEggsManager : Singleton<PinguEggsManager>
{
    [SerializeField]
    private EggSO[] eggsData;

    public delegate void SpawnEvent(int order, SpawnType spawnType, MergeableType mergeableType);
    public event SpawnEvent OnEggSpawn;
    public delegate void DespawnEvent(int order, DespawnType despawnType, MergeableType mergeableType);
    public event DespawnEvent OnEggDespawn;

    public int EggsCount { get { return eggsData.Length; } }
    public void SpawnPenguinEgg(int order, SpawnType spawnType, MergeableType mergeableType, MergeableBase mergeBase, PuzzlePiecesContainer puzzleContainer = null)
    {
        if (mergeableType == MergeableType.Egg)
        {
            // The pooled object must carry a PinguEggBehavior. Init runs before
            // SetMergeableObject, so the base receives an egg that already has its data.
            PinguEggBehavior newEgg = Singleton<PoolManager>.Instance.GetPrefabPool("pingu_egg")
                .Spawn(mergeBase.BasePosition, Quaternion.identity).GetComponent<PinguEggBehavior>();
            newEgg.Init(GetEggDataByOrder(order));

            mergeBase.SetMergeableObject(newEgg);
        }

        if (spawnType == SpawnType.ByMerge)
        {
            PlayMergeSound();
        }

        OnEggSpawn?.Invoke(order, spawnType, mergeableType);
    }

    public void DespawnPenguinEgg(int order, DespawnType despawnType, MergeableType mergeableType)
    {
        OnEggDespawn?.Invoke(order, despawnType, mergeableType);
    }

    public int GetEggIdByOrder(int order)
    {
        // order is an array index, so a value outside 0 to EggsCount-1 throws
        // IndexOutOfRangeException.
        return eggsData[order].id;
    }

    public EggSO GetEggDataByOrder(int order)
    {
        return eggsData[order];
    }

    private void PlayMergeSound()
    {
        // The int overload excludes the upper bound, so this picks one of the clips
        // merge_penguins1 through merge_penguins5.
        int randSound = UnityEngine.Random.Range(1, 6);
        AudioController.instance.PlaySound("merge_penguins" + randSound);
    }

}
