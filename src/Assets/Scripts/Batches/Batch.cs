using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Saved and loaded through SaveManager, so renaming or retyping a field changes what stored
/// batches restore.
/// </summary>
[Serializable]
public class Batch
{
    /// <summary>
    /// TIEMPO ENTRE CADA LOTE, BASE
    /// </summary>
    public float batchTime = 5;

    /// <summary>
    /// TIEMPO ENTRE CADA LOTE, DINAMICO
    /// </summary>
    public float maxBatchTime = 5;

    /// <summary>
    /// PINGUINOS EN EL LOTE
    /// </summary>
    public float currentBatchQuantity = 5;

    /// <summary>
    /// AUMENTO DE PINGUINOS POR LOTE
    /// </summary>
    public float batchIncrease = 0.4f;

    public List<BatchObject> BatchData = new List<BatchObject>();

    public int currentBatch = 0;
    
    public int currentKeyBatch = 0;

    public bool spawnCollectibleInScooter = false;

    [SerializeField] private float internalBatchCounter = 0;
    public float addedBatchTime = 5;
    [SerializeField] private int internalBatchIncreaseOrder = 0;

    public int currentAdsToAccelerate = 0;

    public bool hasAcceleratedWithGems = false;

    /// <summary>
    /// Zeroes both timers that the field initializers set to 5. A timer of 0 lets the countdown
    /// coroutine skip its wait loop and generate a batch at once.
    /// </summary>
    public Batch()
    {
        currentBatch = 0;
        batchTime = 0;
        maxBatchTime = 0;
    }

    public bool IsEmpty()
    {
        if (BatchData.Count > 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }


    /// <summary>
    /// Indexes keyBatches with currentKeyBatch. CheckKeyBatch clamps that index to Count - 1, which
    /// keeps it in range as long as the list is not empty.
    /// </summary>
    public List<BatchKey.PenguinInKeyBatch> GetPenguinProbabilites(BatchData batchData)
    {
        return batchData.keyBatches[currentKeyBatch].penguinProbabilities;
    }

    public int GetKeyBatchCost(BatchData batchData)
    {
        return batchData.keyBatches[currentKeyBatch].accelerationCost;
    }


    /// <summary>
    /// Checks if the Batch is the last one
    /// </summary>
    /// <param name="batchData"></param>
    /// <returns></returns>
    public bool IsLastBatch(BatchData batchData)
    {
        // Once CheckKeyBatch clamps currentKeyBatch to the final entry, this stays true for every
        // later batch.
        if (currentKeyBatch == batchData.keyBatches.Count - 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Reset Batch Timer to the current Key Batch initial time
    /// </summary>
    /// <param name="batchData"></param>
    public void ResetTimer(BatchData batchData)
    {
        maxBatchTime = batchData.keyBatches[currentKeyBatch].initialTime;

        batchTime = maxBatchTime;
    }

    /// <summary>
    /// Redues the amount of free acceleration ads
    /// </summary>
    public void ReduceAccelerateAds()
    {
        currentAdsToAccelerate--;
        // Clamps at 0, so this method never produces the -1 state that GenerateNewBatch uses.
        if (currentAdsToAccelerate < 0)
            currentAdsToAccelerate = 0;
    }

    /// <summary>
    /// Call when the player accelerates the batch with diamonds
    /// </summary>
    public void SetAccelerationWithDiamonds()
    {
        hasAcceleratedWithGems = true;
    }

    /// <summary>
    /// Used to restore to false when a new batch is spawned
    /// </summary>
    public void ResetAccelerationWithDiamonds()
    {
        hasAcceleratedWithGems = false;
    }

    /// <summary>
    /// Check the probability to spawn a collectible in the scooter batch
    /// </summary>
    /// <param name="batchData"></param>
    public void SetCollectibleProbabilityInScooter(BatchData batchData)
    {
        // A pending collectible is kept until GetRandomCollectibleInBatch clears the flag, so no
        // new roll can cancel it.
        if (spawnCollectibleInScooter)
            return;

        // Rolls a percentage in [0, 100] against probabilityToSpawnCollectible, so 100 always
        // spawns.
        spawnCollectibleInScooter = UnityEngine.Random.Range(0f, 100f) <= batchData.probabilityToSpawnCollectible;
    }

    public void GenerateNewBatch()
    {
        BatchData?.Clear();

        // currentBatchQuantity is a float, so 5.4 runs the loop for i = 0..5 and creates 6
        // objects.
        for (int i = 0; i < currentBatchQuantity; i++)
        {
            PenguinBatchObject newBatchObject = new PenguinBatchObject();
            newBatchObject.SetID(i);
            BatchData.Add(newBatchObject);
        }
    }

    /// <summary>
    /// Order matters here. currentBatch is incremented before CheckKeyBatch compares it with
    /// keyBatch, and penguinsPerBatch is read after CheckKeyBatch may have moved to a new key
    /// batch.
    /// </summary>
    public void GenerateNewBatch(PinguTable pinguTable, BatchData batchData)
    {
        BatchData?.Clear();

        SetCollectibleProbabilityInScooter(batchData);

        currentBatch++;
        internalBatchCounter++;

        //Check the free acceleration ads for this batch
        if (currentAdsToAccelerate == 0)
        {
            // 0 means the ads ran out in the batch that just ended. -1 marks one batch without
            // ads. After that batch the count refills to maximumAdsToAccelerate, unless that batch
            // was sped up with gems, which keeps it at -1 for one more batch.
            currentAdsToAccelerate--;
        }
        else if (currentAdsToAccelerate < 0 && !hasAcceleratedWithGems)
        {
            currentAdsToAccelerate = batchData.maximumAdsToAccelerate;
        }

        CheckKeyBatch(batchData);

        List<int> randomPenguinsOrders = batchData.GetBatchPenguins(Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.MaxGridPenguinsValue, batchData.keyBatches[currentKeyBatch].penguinsPerBatch, Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.MaxUnlockedPenguinOrder);

        for (int i = 0; i < randomPenguinsOrders.Count; i++)
        {
            PenguinBatchObject newBatchObject = new PenguinBatchObject();
            newBatchObject.SetID(i);
            newBatchObject.SetPenguinOrder(randomPenguinsOrders[i]);

            //Build a tutorial puzzle piece if the batch is equal to 11, and only in the last penguin
            if (Singleton<BatchController>.Instance.CurrentBatch.currentBatch == TutorialConditionChecker.BATCH_ID_FOR_PUZZLE_PIECE_TUTORIAL && i == randomPenguinsOrders.Count - 1)
            {
                newBatchObject.SetTutorialPuzzleData();
            }
            //Build the rest as normal
            else
            {
                newBatchObject.SetPuzzlePieceData();
            }
            
            BatchData.Add(newBatchObject);
        }
    }

    private void CheckKeyBatch(BatchData batchData)
    {
        // On the final key batch, the timer grows by addedBatchTime up to maxTime. The quantity is
        // drawn at random instead of growing.
        if (IsLastBatch(batchData))
        {
            maxBatchTime += addedBatchTime;
            
            if (maxBatchTime > batchData.keyBatches[currentKeyBatch].maxTime)
            {
                maxBatchTime = batchData.keyBatches[currentKeyBatch].maxTime;
            }

            batchTime = maxBatchTime;

            // The int overload of Random.Range excludes its upper bound, hence the + 1. For
            // example, minMax (3, 6) gives 3 to 6 inclusive.
            currentBatchQuantity = UnityEngine.Random.Range(
                (int)batchData.keyBatches[currentKeyBatch].minMaxPenguinsPerBatch.x,
                (int)batchData.keyBatches[currentKeyBatch].minMaxPenguinsPerBatch.y + 1);

            return;
        }

        // After the batch count reaches this key batch's keyBatch, timing and quantity are
        // reloaded from the next entry.
        if (currentBatch >= batchData.keyBatches[currentKeyBatch].keyBatch)
        {

            internalBatchCounter = 0;

            internalBatchIncreaseOrder = 0;

            currentKeyBatch++;

            if (currentKeyBatch >= batchData.keyBatches.Count - 1)
            {
                currentKeyBatch = batchData.keyBatches.Count - 1;
            }

            maxBatchTime = batchData.keyBatches[currentKeyBatch].initialTime;

            addedBatchTime = batchData.keyBatches[currentKeyBatch].timeIncrease;

            currentBatchQuantity = batchData.keyBatches[currentKeyBatch].penguinsPerBatch;
            batchIncrease = batchData.keyBatches[currentKeyBatch].penguinIncrease;

            batchTime = maxBatchTime;
        }
        else
        {
            // Within a key batch, each batch adds addedBatchTime seconds and batchIncrease
            // penguins. For example, initialTime 60 with timeIncrease 5 gives 65, 70, 75.
            maxBatchTime += addedBatchTime;
            batchTime = maxBatchTime;
            currentBatchQuantity += batchIncrease;

        }
    }

    public void RemoveBatchObject(BatchObject batchObjectToRemove)
    {
        BatchData.Remove(batchObjectToRemove);
    }

    public void RemoveBatchObjectByID(int id)
    {
        // Find returns null for an unknown id, and removing null takes nothing out.
        BatchData.Remove(BatchData.Find(x => x.id == id));
    }
}
