/*
 * Checks how SaveGame.PenguinsData totals the worth of penguins as they spawn and despawn, where a
 * penguin of order n is worth 2 to the power n. A ByCreate spawn adds to the grid and arrived
 * values. A gift box spawn adds only to the bought value. A merge changes the grid but not the
 * arrived value, and a ByDefault spawn from the save adds nothing. isNewPenguin is true after the
 * first spawn of an order and false after a repeat of it.
 */
using System.Numerics;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>
    /// The penguin values of the saved world, SaveGame.PenguinsData
    /// </summary>
    public class SaveTests
    {
        [Fact]
        public void ArrivingPenguinsAddTwoToTheirOrderToTheGridAndANewOrderIsMarkedNew()
        {
            SaveGame.PenguinsData penguins = new SaveGame.PenguinsData();

            // The first order-2 penguin is worth 2^2 = 4 and is new.
            penguins.OnPenguinSpawn(2, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);
            Assert.True(penguins.isNewPenguin);
            penguins.OnPenguinSpawn(2, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);
            Assert.False(penguins.isNewPenguin);
            penguins.OnPenguinSpawn(0, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);

            // The order-0 penguin is worth 1, so the grid holds 4 + 4 + 1 = 9, and the best order
            // stays 2.
            Assert.Equal(new BigInteger(9), penguins.GridPenguinsValue);
            Assert.Equal(new BigInteger(9), penguins.MaxGridPenguinsValue);
            Assert.Equal(new BigInteger(9), penguins.ArrivedPenguinsValue);
            Assert.Equal(2, penguins.MaxUnlockedPenguinOrder);
        }

        [Fact]
        public void AMergeKeepsTheGridValueAndItsHighestAndUnlocksTheOrderAbove()
        {
            SaveGame.PenguinsData penguins = new SaveGame.PenguinsData();
            // Two order-1 penguins, worth 2 each, put 4 on the grid.
            penguins.OnPenguinSpawn(1, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);
            penguins.OnPenguinSpawn(1, PenguinCategory.Babies, SpawnType.ByCreate, MergeableType.Character);

            // The merged penguin spawns first, then the two merged ones despawn
            penguins.OnPenguinSpawn(2, PenguinCategory.Hardworking, SpawnType.ByMerge, MergeableType.Character);
            Assert.True(penguins.isNewPenguin);
            // The merged penguin adds 4 and each despawn takes 2 off, so 4 + 4 - 2 - 2 = 4, the
            // merged penguin's own worth.
            penguins.OnPenguinDespawn(1, DespawnType.ByMerge, MergeableType.Character);
            penguins.OnPenguinDespawn(1, DespawnType.ByMerge, MergeableType.Character);

            Assert.Equal(new BigInteger(4), penguins.GridPenguinsValue);
            // The maximum stays 4, so spawning before despawning must not leave a peak of 8 in it.
            Assert.Equal(new BigInteger(4), penguins.MaxGridPenguinsValue);
            // Arrived stays 4, so the merged penguin does not count as one that arrived.
            Assert.Equal(new BigInteger(4), penguins.ArrivedPenguinsValue);
            Assert.Equal(2, penguins.MaxUnlockedPenguinOrder);
            // The category passed with the merged spawn becomes the best unlocked category.
            Assert.Equal(PenguinCategory.Hardworking, penguins.MaxUnlockedCategory);
        }

        [Fact]
        public void ABoughtGiftBoxCountsAsBoughtAndItsPenguinReachesTheGridWhenItOpens()
        {
            SaveGame.PenguinsData penguins = new SaveGame.PenguinsData();

            // A box holding an order-4 penguin counts 2^4 = 16 as bought, and nothing on the grid
            // until it opens.
            penguins.OnPenguinSpawn(4, PenguinCategory.Cooks, SpawnType.ByCreate, MergeableType.GiftBox);
            Assert.Equal(new BigInteger(16), penguins.BoughtPenguinsValue);
            Assert.Equal(BigInteger.Zero, penguins.GridPenguinsValue);
            Assert.Equal(BigInteger.Zero, penguins.ArrivedPenguinsValue);

            // Opening despawns the box and spawns its penguin, which then adds 16 to the grid and
            // raises the best order to 4.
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

            // The same penguin loaded back with ByDefault leaves every total at 4 and is not new.
            penguins.OnPenguinSpawn(2, PenguinCategory.Babies, SpawnType.ByDefault, MergeableType.Character);

            Assert.Equal(new BigInteger(4), penguins.GridPenguinsValue);
            Assert.Equal(new BigInteger(4), penguins.ArrivedPenguinsValue);
            Assert.False(penguins.isNewPenguin);
        }
    }
}
