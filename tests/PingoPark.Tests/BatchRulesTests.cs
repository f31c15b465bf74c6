using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>
    /// The batch maths of BatchData, on the game's data (interval 45, base value 7, added value 0.4, grow speeds 2)
    /// </summary>
    public class BatchRulesTests
    {
        [Fact]
        public void ConfigIndexIsOneUpToTwoIntervalsThenGrowsWithTheLogOfTheIntervals()
        {
            // Every test starts from a fresh engine loaded from the game's assembly, so no object
            // or static left by another test changes the loaded data.
            Engine.Reset(typeof(GameDataManager).Assembly);
            BatchData batchData = Resources.Load<BatchData>("Batches/BatchData");

            Assert.Equal(1, batchData.CalculateConfigIndex(0));
            // Two intervals are 90 batches, so 89 is the last batch with index 1 and 90 the first
            // with index 2.
            Assert.Equal(1, batchData.CalculateConfigIndex(89));
            Assert.Equal(2, batchData.CalculateConfigIndex(90));
            // 359 is just under eight intervals (360) and still gives 3. 1000 is about 22
            // intervals, between 16 and 32, and gives 5.
            Assert.Equal(3, batchData.CalculateConfigIndex(359));
            Assert.Equal(5, batchData.CalculateConfigIndex(1000));
        }

        [Fact]
        public void BatchValueIsTheScaleOfTheIndexPlusTheAddedValuePerScaleAndTheVipPassAddsAFifth()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            BatchData batchData = Resources.Load<BatchData>("Batches/BatchData");
            // The value depends on the VIP pass, so both managers exist before the first value is
            // asked for.
            new GameObject("Purchases").AddComponent<PurchasesInAppManager>();
            new GameObject("Subscriptions").AddComponent<SubscriptionsController>();

            // Index 1: scale 7, no added value below one scale
            Assert.Equal(new BigInteger(7), batchData.CalculateBatchValue(4));
            // Index 5: scale 7 + 14 * 4 = 63, 1000 / 63 = 15 scales worth 0.4 + 0.8 * 4 = 3 (whole) each
            Assert.Equal(new BigInteger(63 + 15 * 3), batchData.CalculateBatchValue(1000));

            BillingStandIn.ActiveSubscriptions.Add("vip_pass");
            // 108 is the value without the pass. Frames run before the value is asked for again,
            // so the new subscription is taken in.
            Engine.Advance(0.1f);

            // A fifth more than 108 is 129.6, and the whole value 129 is expected.
            Assert.Equal(new BigInteger(108 * 6 / 5), batchData.CalculateBatchValue(1000));
        }

        [Fact]
        public void ValueIsFactorizedIntoPowersOfTwoFromTheHighestUnlockedOrderDownEightOrders()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            BatchData batchData = Resources.Load<BatchData>("Batches/BatchData");

            // 11 = 8 + 2 + 1
            Assert.Equal(new List<int> { 3, 1, 0 }, batchData.FactorizePenguinsFromValue(11, 5));
            // No order above the highest unlocked one: 20 = 5 * 4
            Assert.Equal(new List<int> { 2, 2, 2, 2, 2 }, batchData.FactorizePenguinsFromValue(20, 2));
            // Orders 9 down to 1 only: the 1 left of 513 is dropped
            Assert.Equal(new List<int> { 9 }, batchData.FactorizePenguinsFromValue(513, 9));
        }

        [Fact]
        public void PenguinsAreSplitInTwoOfTheOrderBelowUntilTheSpacesAreFilledButNotBelowTheGridsLowestOrder()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            // DistributeSpaces takes the orders, the number of spaces and the highest order. In
            // the last case two order-5 penguins give four of order 4, so two of the six spaces
            // stay empty.
            BatchData batchData = Resources.Load<BatchData>("Batches/BatchData");

            // One order 3 (worth 8) over 4 spaces: 1 + 1 + 2 + 4
            Assert.Equal(new List<int> { 0, 0, 1, 2 }, batchData.DistributeSpaces(new List<int> { 3 }, 4, 3));
            // Enough penguins for the spaces: kept as they are
            Assert.Equal(new List<int> { 2, 1, 0 }, batchData.DistributeSpaces(new List<int> { 2, 1, 0 }, 3, 3));
            // Highest order 12 on a grid of 10: nothing is split below order 12 - 10 + 2 = 4
            Assert.Equal(new List<int> { 4, 4, 4, 4 }, batchData.DistributeSpaces(new List<int> { 5, 5 }, 6, 12));
        }
    }
}
