using System;
using System.Numerics;
using UnityEngine;

/// <summary>
/// The saved data of the worlds
/// </summary>
public static class SaveGame
{
    /// <summary>
    /// Saved data of one world
    /// </summary>
    [Serializable]
    public class WorldData
    {
        public int IdWorld;
        public bool IsUnlocked;
        public CoinsData CoinsData;
        public RoomData RoomData;
        public PenguinsData PenguinsData;

        public WorldData()
        {
            CoinsData = new CoinsData();
            RoomData = new RoomData();
            PenguinsData = new PenguinsData();
        }
    }

    /// <summary>
    /// The floaties of a room
    /// </summary>
    [Serializable]
    public class RoomData
    {
        public MergeBaseData[] mergeBases;
    }

    /// <summary>
    /// Saved state of one floatie and what it holds
    /// </summary>
    [Serializable]
    public class MergeBaseData
    {
        public bool bought;
        public bool hasMergeable;
        public bool isPremium;
        public int mergeableOrder;
        public MergeableType mergeableType;

        public MergeBaseData GetCopy()
        {
            // Every field is a value, so the member copy is a deep copy
            return (MergeBaseData)MemberwiseClone();
        }
    }

    /// <summary>
    /// Penguin progress of a world. A penguin of order n is worth 2^n.
    /// The values are kept as text, as the serializer cannot hold a BigInteger.
    /// </summary>
    [Serializable]
    public class PenguinsData
    {
        [SerializeField] private string gridPenguinsValue = "0";
        [SerializeField] private string maxGridPenguinsValue = "0";
        [SerializeField] private string arrivedPenguinsValue = "0";
        [SerializeField] private string boughtPenguinsValue = "0";
        [SerializeField] private int maxUnlockedPenguinOrder = -1;
        [SerializeField] private PenguinCategory maxUnlockedCategory = PenguinCategory.Babies;

        /// <summary>
        /// Set by the last spawn when it reached an order never reached before
        /// </summary>
        [NonSerialized] public bool isNewPenguin;

        /// <summary>
        /// Worth of the penguins on the floaties
        /// </summary>
        public BigInteger GridPenguinsValue { get { return BigInteger.Parse(gridPenguinsValue); } }

        /// <summary>
        /// Highest worth the floaties have held
        /// </summary>
        public BigInteger MaxGridPenguinsValue { get { return BigInteger.Parse(maxGridPenguinsValue); } }

        /// <summary>
        /// Worth of the penguins that came by scooter
        /// </summary>
        public BigInteger ArrivedPenguinsValue { get { return BigInteger.Parse(arrivedPenguinsValue); } }

        /// <summary>
        /// Worth of the penguins bought in the store
        /// </summary>
        public BigInteger BoughtPenguinsValue { get { return BigInteger.Parse(boughtPenguinsValue); } }

        public int MaxUnlockedPenguinOrder { get { return maxUnlockedPenguinOrder; } }

        public PenguinCategory MaxUnlockedCategory { get { return maxUnlockedCategory; } }

        public void OnPenguinSpawn(int order, PenguinCategory category, SpawnType spawnType, MergeableType mergeableType)
        {
            isNewPenguin = false;

            // A penguin restored from the save game is already counted
            if (spawnType == SpawnType.ByDefault)
            {
                return;
            }

            BigInteger worth = BigInteger.Pow(2, order);

            // A gift box is bought, its penguin is on the grid when it opens
            if (mergeableType == MergeableType.GiftBox)
            {
                boughtPenguinsValue = (BoughtPenguinsValue + worth).ToString();
                return;
            }

            if (spawnType == SpawnType.ByCreate)
            {
                arrivedPenguinsValue = (ArrivedPenguinsValue + worth).ToString();
            }

            // A merge leaves the grid's worth as it was: the new penguin is worth its two parts
            if (spawnType != SpawnType.ByMerge)
            {
                BigInteger gridValue = GridPenguinsValue + worth;
                gridPenguinsValue = gridValue.ToString();

                if (gridValue > MaxGridPenguinsValue)
                {
                    maxGridPenguinsValue = gridValue.ToString();
                }
            }

            if (order > maxUnlockedPenguinOrder)
            {
                maxUnlockedPenguinOrder = order;
                isNewPenguin = true;
            }

            if (category > maxUnlockedCategory)
            {
                maxUnlockedCategory = category;
            }
        }

        public void OnPenguinDespawn(int order, DespawnType despawnType, MergeableType mergeableType)
        {
            // A gift box was never on the grid, and the merged parts are counted in the new penguin
            if (mergeableType != MergeableType.Character || despawnType == DespawnType.ByMerge)
            {
                return;
            }

            gridPenguinsValue = (GridPenguinsValue - BigInteger.Pow(2, order)).ToString();
        }
    }
}
