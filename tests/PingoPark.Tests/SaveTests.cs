using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using UnityEngine;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>
    /// The saved world: kept through SaveManager and the PlayerPrefs file, and the penguin values of SaveGame.PenguinsData
    /// </summary>
    public class SaveTests
    {
        [Fact]
        public void AWorldSavedAndLoadedAgainFromTheFileKeepsCoinsFloatiesAndPenguins()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            string path = Path.Combine(Path.GetTempPath(), "pingo-" + Guid.NewGuid().ToString("N") + ".json");
            PlayerPrefs.FilePath = path;
            SaveGame.WorldData world = new SaveGame.WorldData() { IdWorld = 0, IsUnlocked = true };
            world.CoinsData.totalCoins = 1234;
            world.RoomData.mergeBases = new[]
            {
                new SaveGame.MergeBaseData() { bought = true, hasMergeable = true, mergeableOrder = 3, mergeableType = MergeableType.Character },
                new SaveGame.MergeBaseData() { bought = true, isPremium = true, hasMergeable = true, mergeableOrder = 1, mergeableType = MergeableType.GiftBox }
            };
            world.PenguinsData.OnPenguinSpawn(3, PenguinCategory.Cooks, SpawnType.ByCreate, MergeableType.Character);
            new GameObject("SaveManager").AddComponent<SaveManager>().SaveWorldsData(new List<SaveGame.WorldData>() { world });

            Engine.Reset(typeof(GameDataManager).Assembly);
            PlayerPrefs.FilePath = path;
            SaveGame.WorldData loaded = new GameObject("SaveManager").AddComponent<SaveManager>().LoadWorldsData().Find(x => x.IdWorld == 0);
            File.Delete(path);

            Assert.True(loaded.IsUnlocked);
            Assert.Equal(1234, loaded.CoinsData.totalCoins);
            Assert.Equal(2, loaded.RoomData.mergeBases.Length);
            Assert.Equal(3, loaded.RoomData.mergeBases[0].mergeableOrder);
            Assert.True(loaded.RoomData.mergeBases[1].isPremium);
            Assert.Equal(MergeableType.GiftBox, loaded.RoomData.mergeBases[1].mergeableType);
            Assert.Equal(new BigInteger(8), loaded.PenguinsData.GridPenguinsValue);
            Assert.Equal(new BigInteger(8), loaded.PenguinsData.MaxGridPenguinsValue);
            Assert.Equal(new BigInteger(8), loaded.PenguinsData.ArrivedPenguinsValue);
            Assert.Equal(3, loaded.PenguinsData.MaxUnlockedPenguinOrder);
            Assert.Equal(PenguinCategory.Cooks, loaded.PenguinsData.MaxUnlockedCategory);
        }

        [Fact]
        public void ArrivingPenguinsAddTwoToTheirOrderToTheGridAndANewOrderIsMarkedNew()
        {
            SaveGame.PenguinsData penguins = new SaveGame.PenguinsData();

            penguins.OnPenguinSpawn(2, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);
            Assert.True(penguins.isNewPenguin);
            penguins.OnPenguinSpawn(2, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);
            Assert.False(penguins.isNewPenguin);
            penguins.OnPenguinSpawn(0, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);

            Assert.Equal(new BigInteger(9), penguins.GridPenguinsValue);
            Assert.Equal(new BigInteger(9), penguins.MaxGridPenguinsValue);
            Assert.Equal(new BigInteger(9), penguins.ArrivedPenguinsValue);
            Assert.Equal(2, penguins.MaxUnlockedPenguinOrder);
        }

        [Fact]
        public void AMergeKeepsTheGridValueAndItsHighestAndUnlocksTheOrderAbove()
        {
            SaveGame.PenguinsData penguins = new SaveGame.PenguinsData();
            penguins.OnPenguinSpawn(1, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);
            penguins.OnPenguinSpawn(1, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);

            // The merged penguin spawns first, then the two merged ones despawn
            penguins.OnPenguinSpawn(2, PenguinCategory.Hardworking, SpawnType.ByMerge, MergeableType.Character);
            Assert.True(penguins.isNewPenguin);
            penguins.OnPenguinDespawn(1, DespawnType.ByMerge, MergeableType.Character);
            penguins.OnPenguinDespawn(1, DespawnType.ByMerge, MergeableType.Character);

            Assert.Equal(new BigInteger(4), penguins.GridPenguinsValue);
            Assert.Equal(new BigInteger(4), penguins.MaxGridPenguinsValue);
            Assert.Equal(new BigInteger(4), penguins.ArrivedPenguinsValue);
            Assert.Equal(2, penguins.MaxUnlockedPenguinOrder);
            Assert.Equal(PenguinCategory.Hardworking, penguins.MaxUnlockedCategory);
        }

        [Fact]
        public void ARecycledPenguinLeavesTheGridButNotItsHighestValue()
        {
            SaveGame.PenguinsData penguins = new SaveGame.PenguinsData();
            penguins.OnPenguinSpawn(3, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);
            penguins.OnPenguinSpawn(1, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);

            penguins.OnPenguinDespawn(3, DespawnType.ByRecycle, MergeableType.Character);

            Assert.Equal(new BigInteger(2), penguins.GridPenguinsValue);
            Assert.Equal(new BigInteger(10), penguins.MaxGridPenguinsValue);
        }

        [Fact]
        public void ABoughtGiftBoxCountsAsBoughtAndItsPenguinReachesTheGridWhenItOpens()
        {
            SaveGame.PenguinsData penguins = new SaveGame.PenguinsData();

            penguins.OnPenguinSpawn(4, PenguinCategory.Cooks, SpawnType.ByCreate, MergeableType.GiftBox);
            Assert.Equal(new BigInteger(16), penguins.BoughtPenguinsValue);
            Assert.Equal(BigInteger.Zero, penguins.GridPenguinsValue);
            Assert.Equal(BigInteger.Zero, penguins.ArrivedPenguinsValue);

            penguins.OnPenguinDespawn(4, DespawnType.ByOpenGiftbox, MergeableType.GiftBox);
            penguins.OnPenguinSpawn(4, PenguinCategory.Cooks, SpawnType.ByOpenGiftbox, MergeableType.Character);

            Assert.Equal(new BigInteger(16), penguins.GridPenguinsValue);
            Assert.Equal(new BigInteger(16), penguins.MaxGridPenguinsValue);
            Assert.Equal(4, penguins.MaxUnlockedPenguinOrder);
        }

        [Fact]
        public void APenguinRestoredFromTheSaveIsNotCountedAgain()
        {
            SaveGame.PenguinsData penguins = new SaveGame.PenguinsData();
            penguins.OnPenguinSpawn(2, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);

            penguins.OnPenguinSpawn(2, PenguinCategory.Babies, SpawnType.ByDefault, MergeableType.Character);

            Assert.Equal(new BigInteger(4), penguins.GridPenguinsValue);
            Assert.Equal(new BigInteger(4), penguins.ArrivedPenguinsValue);
            Assert.False(penguins.isNewPenguin);
        }
    }
}
