using System.Collections.Generic;
using System;
using System.Numerics;
using UnityEngine;


/// <summary>
/// Designer-made asset that holds the key batch table and the penguin value curve.
/// </summary>
[CreateAssetMenu(fileName = "DefaultBatchData", menuName = "BatchData")]
public class BatchData : ScriptableObject
{
    /// <summary>
    /// Probabilidad de aparición del recolectable en el tren
    /// </summary>
    public float probabilityToSpawnCollectible;

    /// <summary>
    /// Lotes primordiales, en estos se basan generar otros lotes
    /// </summary>
    public List<BatchKey> keyBatches;

    //Add the penguins configuration within the Batch data
    public PenguinsConfigData penguinsConfigData;
    public int batchCanAccelerateWithAds = 10;
    public int maximumAdsToAccelerate = 3;

    public int timeToResetBatch = 10;

    /// <summary>
    /// Turns the grid's max value into a batch value. It splits that value into powers of two no
    /// higher than maxUnlockedOrder, then splits those further to fill batchSpaces.
    /// </summary>
    public List<int> GetBatchPenguins(BigInteger gridMaxValue, int batchSpaces, int maxUnlockedOrder)
    {
        //Calcuate the index to use the proper values
        CalculateConfigIndex(gridMaxValue);

        BigInteger batchValue = CalculateBatchValue(gridMaxValue);

        List<int> entryExpressions = FactorizePenguinsFromValue(batchValue, maxUnlockedOrder);

        entryExpressions = DistributeSpaces(entryExpressions, batchSpaces, maxUnlockedOrder);

        return entryExpressions;
    }

    /// <summary>
    /// The index is floor(log2(grid / batchBaseInterval)) + 1, never below 1. With interval 45,
    /// grid 89 gives 1 and grid 90 gives 2.
    /// </summary>
    public int CalculateConfigIndex(BigInteger gridValue)
    {
        BigInteger gridDivByBase = BigInteger.Divide(gridValue, penguinsConfigData.batchBaseInterval);

        if(gridDivByBase <= 1)
            return 1;
         
        return (int)BigInteger.Log(gridDivByBase, 2) + 1;
    }

    public BigInteger CalculateBatchValue(BigInteger gridValue)
    {
        int batchIndex = CalculateConfigIndex(gridValue);

        // scale = base + base * growSpeed * (index - 1). With the defaults 5 and 2, index 1 gives
        // 5 and index 2 gives 15.
        double penguinsConfigScale = penguinsConfigData.batchBaseValue + (penguinsConfigData.batchBaseValue * penguinsConfigData.batchBaseGrowSpeed) * (batchIndex - 1);

        BigInteger penguinsConfigDiv = BigInteger.Divide(gridValue, new BigInteger(penguinsConfigScale));

        // new BigInteger(double) truncates. With the defaults 0.4 and 2, the multiplier is 0.4 at
        // index 1, which becomes 0, and 1.2 at index 2, which becomes 1.
        BigInteger batchValueAdd = BigInteger.Multiply(penguinsConfigDiv, new BigInteger((penguinsConfigData.batchBaseAddedValue + (penguinsConfigData.batchBaseAddedValue * penguinsConfigData.batchBaseAddedGrowSpeed) * (batchIndex - 1))));

        // Worked example with the defaults: grid 100 gives index 2 and scale 15. Then 100 / 15 =
        // 6, times 1, gives a value of 21.
        BigInteger batchValue = BigInteger.Add(new BigInteger(penguinsConfigScale), batchValueAdd);

        // The Application.isPlaying check lets editor-time calls skip SubscriptionsController.
        if (Application.isPlaying && Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
        {
            int num = 6, den = 5;
            // Integer scaling by 6/5, so 21 becomes 25.
            batchValue = BigInteger.Divide(BigInteger.Multiply(batchValue, num), den);
        }

        return batchValue;
    }

    /// <summary>
    /// Greedy split into powers of two, using exponents from maxUnlocked down to maxUnlocked - 8
    /// and never below 0. Any remainder smaller than the lowest power is dropped. For example, 21
    /// with maxUnlocked 3 gives [3, 3, 2, 0].
    /// </summary>
    public List<int> FactorizePenguinsFromValue(BigInteger batchValue, int maxUnlocked)
    {
        if (maxUnlocked < 0)
        {
            maxUnlocked = 0;
        }

        List<int> potenceCountList = new List<int>();

        int range = 8;//defines where to calcultate the expression

        /*calculate the expression with the range, and with the exponent smaller or
        equal to the maxUnlocked*/

        for (int i = maxUnlocked; i >= (maxUnlocked - range) && i >= 0; i--)
        {
            BigInteger pow = BigInteger.Pow(2, i);
            if (pow <= batchValue)
            {
                BigInteger cant = BigInteger.Divide(batchValue, pow);
                batchValue -= BigInteger.Multiply(cant, pow);

                // Adds one entry per unit, so a value much larger than 2^maxUnlocked yields a long
                // list.
                for (long j = 0; j < cant; j++)
                {
                    potenceCountList.Add(i);
                }
            }
        }
        return potenceCountList;
    }

    /// <summary>
    /// Static, so shared by every BatchData instance. It counts entries during one DistributeSpaces
    /// call, and splitting stops once the count reaches spaces.
    /// </summary>
    static int countDistribution = 0;

    /// <summary>
    /// Distributes entry expressions as a percentage of the batch spaces
    /// </summary>
    /// <param name="entryExpressions"></param>
    /// <param name="spaces"></param>
    /// <returns></returns>
    public List<int> DistributeSpaces(List<int> entryExpressions, int spaces, int maxUnlocked, int gridSize = 10)
    {
        if (maxUnlocked < 0)
        {
            maxUnlocked = 0;
        }
        countDistribution = entryExpressions.Count;

        //if the number of batch penguins is greater or equal than the current number of spaces, return
        if (countDistribution >= spaces)
        {
            return entryExpressions;
        }

        List<int> newEntryExpressions = new List<int>();

        for (int i = 0; i < entryExpressions.Count; i++)
        {
            newEntryExpressions.AddRange(SplitExpression(entryExpressions[i], spaces, maxUnlocked, gridSize));
        }

        return newEntryExpressions;
    }

    /// <summary>
    /// Replaces order n with two entries of n - 1, which keeps the same total since 2^n = 2 *
    /// 2^(n-1). Each split adds one to the count. For example, [3] with spaces 3 and minOrder 0
    /// becomes [1, 1, 2].
    /// </summary>
    List<int> SplitExpression(int penguinOrder, int spaces, int maxUnlocked, int gridSize)
    {
        List<int> newEntryExpressions = new List<int>();

        //Only add the actual penguinOrder (or) if the penguinOrder is less than the maxUnlocked - grid size, add it
        if (countDistribution >= spaces || (penguinOrder <= minOrder(maxUnlocked, gridSize)))
        {
            newEntryExpressions.Add(penguinOrder);
            return newEntryExpressions;
        }

        penguinOrder--;
        countDistribution++;

        newEntryExpressions.AddRange(SplitExpression(penguinOrder, spaces, maxUnlocked, gridSize));
        newEntryExpressions.AddRange(SplitExpression(penguinOrder, spaces, maxUnlocked, gridSize));

        return newEntryExpressions;
    }

    int minOrder(int maxUnlocked, int gridSize)
    {
        // Lowest order a split may reach, floored at 0. With gridSize 10 and maxUnlocked 15 it is
        // 7.
        int minOrder = (maxUnlocked - gridSize + 2);
        if (minOrder < 0)
        {
            minOrder = 0;
        }
        return minOrder;
    }

    public int MaxUnlockedByGrid(BigInteger gridValue)
    {
        if (gridValue < 1)
            return 0;
        // floor(log2(grid)), and 0 for any grid below 1.
        return (int)BigInteger.Log(gridValue, 2);
    }
}

[System.Serializable]
public class PenguinsConfigData
{
    //Used to define the firstBatch penguins and The config index
    public ulong batchBaseInterval = 45;
    public ulong batchBaseValue = 5;
    public float batchBaseAddedValue = 0.4f;
    public double batchBaseGrowSpeed = 2f;
    public double batchBaseAddedGrowSpeed = 2f;
}

[System.Serializable]
public class BatchKey
{
    public string batchName = "Lote 1";

    //cantidad de elementos por lote principal
    public int penguinsPerBatch = 5;

    //cantidad de elementos que sumará al lote principal
    public float penguinIncrease = 0.4f;


    /// <summary>
    /// Seconds added to the batch timer on each batch inside this key batch.
    /// </summary>
    public int timeIncrease = 5;
    //es el lote normal
    // (lote número)
    public int keyBatch = 10;
    public int maxTime = 2400;//60(min) * 40
    /// <summary>
    /// Inclusive min (x) and max (y) penguins, used only once the last key batch is reached.
    /// </summary>
    public UnityEngine.Vector2 minMaxPenguinsPerBatch = UnityEngine.Vector2.one;
    [HideInInspector] public int probabilityBatchIncrease = 5;
    public List<PenguinInKeyBatch> penguinProbabilities;
    //tiempo del lote principal
    public int initialTime = 0;
    public int accelerationCost = 240;

    [Serializable]
    public struct PenguinInKeyBatch
    {
        public int order;
        public int probability;
    }

    public bool probabilityIncreasesByBatch = false;
}
