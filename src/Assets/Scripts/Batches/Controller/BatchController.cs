/*
 * Drives the timed arrival of scooter batches. After the world loads it restores the saved Batch
 * and counts the remaining time down in a coroutine; at zero it generates, saves and announces the
 * next batch. The countdown runs only while the scooter is empty, and RemoveBatch starts it when
 * the last entry is taken. Ads, gems and offline time shorten the wait by editing currentSpawnTime
 * and Batch.batchTime together. batchTime mirrors the countdown, so whatever gets saved on pause
 * is the time still left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BatchController : Singleton<BatchController>
{
    public BatchData batchData;
    Batch currentBatch;
    PinguTable randomPinguTable;
    /// <summary>
    /// ActivedNotifications turns true once this many batches have arrived.
    /// </summary>
    public int batchIndexforNotification = 5;

    public float CurrentSpawnTime
    {
        get
        {
            return currentSpawnTime;
        }
    }
    float currentSpawnTime = 8.5f;

    public Batch CurrentBatch
    {
        get { return currentBatch; }
    }

    public bool ActivedNotifications
    {
        get
        {
            if (CurrentBatch == null)
            {
                return false;
            }
            else
            {
                if (currentBatch.currentBatch >= batchIndexforNotification)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }

    public delegate void OnBatchArrived();
    public event OnBatchArrived BatchArrived = null;

    public delegate void OnEmptyBatch();
    public event OnEmptyBatch BatchEmpty = null;

    public delegate void OnBatchTimerUpdate(float batchTimer);
    public event OnBatchTimerUpdate BatchTimerUpdate = null;

    public delegate void OnReducedTimer(int seconds);
    public event OnReducedTimer ReducedTimer = null;

    public delegate void OnBatchAccelerate();
    public event OnBatchAccelerate BatchAccelerate = null;

    public delegate void OnDataLoaded();
    public event OnDataLoaded DataLoaded = null;

    private bool isDataLoaded = false;

    private void Awake()
    {
        // Nothing runs until world data has loaded. OnApplicationPause also waits for isDataLoaded
        // before doing anything.
        GameDataManager.OnEndLoadingWorld += Initialize;
    }

    void Initialize()
    {
        currentBatch = SaveManager.Instance.LoadCurrentBatch();

        randomPinguTable = SaveManager.Instance.LoadPinguTable();

        isDataLoaded = true;

        float secondsOffline = OfflineTimeManager.instance.GetSecondsOffline();

        // Check after load the batch
        CheckForTimerReset(secondsOffline);

        if (currentBatch.IsEmpty())
        {
            // The very first batch counts down its saved time without subtracting offline time.
            if (currentBatch.currentBatch == 0)
            {
                currentSpawnTime = currentBatch.batchTime;
                StartCoroutine("BatchCountDownTimer");
                DataLoaded?.Invoke();
                return;
            }
            else
            {
                // Offline seconds come off the saved time, clamped at zero. With 30 s left and 45
                // s offline the result is 0, so the coroutine skips its loop and a batch arrives
                // at once.
                float timeWithOffline = currentBatch.batchTime - OfflineTimeManager.instance.GetSecondsOffline();

                currentSpawnTime = timeWithOffline < 0 ? 0 : timeWithOffline;

                // Recheck after include the secondsOffline
                CheckForTimerReset(timeWithOffline);

                currentBatch.batchTime = currentSpawnTime;

                StartCoroutine("BatchCountDownTimer");
            }
        }
        else
        {
            // A batch still on the scooter means no countdown yet; RemoveBatch starts it once the
            // batch empties.
            currentSpawnTime = currentBatch.batchTime;
        }

        DataLoaded?.Invoke();


    }

    public void RemoveBatch(BatchObject batchObject)
    {
        //Return if Batch is empty
        if (currentBatch.IsEmpty())
            return;

        //Remove the Batch-Scooter element if exist
        currentBatch.RemoveBatchObject(batchObject);

        if (currentBatch.IsEmpty())
        {
            //Restart Batch Timer Countdown
            StopCoroutine("BatchCountDownTimer");
            // StopCoroutine with a name only stops coroutines that were started by name, so both
            // calls use the string. Stopping first keeps a single countdown running.
            StartCoroutine("BatchCountDownTimer");

            BatchEmpty?.Invoke();
        }
    }

    private IEnumerator BatchCountDownTimer()
    {
        // Ticks in 0.1 s steps of scaled time and copies the remainder into batchTime, so a save
        // made mid-countdown keeps it.
        while (currentSpawnTime > 0)
        {
            // Wait for 0.1 second
            yield return new WaitForSeconds(0.1f);

            // Reduce Time
            currentSpawnTime -= 0.1f;

            //Save the batchTime
            currentBatch.batchTime = currentSpawnTime;

            BatchTimerUpdate?.Invoke(currentSpawnTime);
        }
        SaveManager.Instance.SaveHasAccelerateMotorScooter(false);

        //Generate a new batch and save it
        currentBatch.GenerateNewBatch(randomPinguTable, batchData);

        // This is cleared only after generation, so GenerateNewBatch still sees a gem acceleration
        // and skips refilling the free ads for that arrival.
        currentBatch.ResetAccelerationWithDiamonds();

        SaveManager.Instance.SaveCurrentBatch(currentBatch);

        // GenerateNewBatch has set batchTime to the next interval. That value becomes the next
        // countdown, which starts once the new batch is emptied.
        currentSpawnTime = currentBatch.batchTime;

        BatchArrived?.Invoke();
    }

    public int GetAccelerationCost()
    {
        return currentBatch.GetKeyBatchCost(batchData);
    }

    public void ReduceBatchTimer(int seconds)
    {
        //Return if it's already arrived to the batch
        if (currentSpawnTime <= 0)
            return;

        // Both copies are reduced and clamped separately, so 12 s left minus 20 gives 0. A running
        // countdown sees the zero on its next tick and delivers the batch.
        currentSpawnTime -= seconds;
        currentBatch.batchTime -= seconds;

        if (currentSpawnTime < 0)
        {
            currentSpawnTime = 0;
        }

        if (currentBatch.batchTime < 0)
        {
            currentBatch.batchTime = 0;
        }

        BatchTimerUpdate?.Invoke(currentSpawnTime);
        ReducedTimer?.Invoke(seconds);
    }

    public int AccelerateBatchTimer()
    {
        // Returns the skipped whole seconds, truncated (37.8 gives 37), for analytics. Zeroing the
        // time lets a running countdown finish on its next tick, or makes a later one finish at
        // once.
        int seconds = (int)(currentSpawnTime);

        SaveManager.Instance.SaveHasAccelerateMotorScooter(true);
        currentSpawnTime = 0;
        currentBatch.batchTime = 0;

        BatchTimerUpdate?.Invoke(currentSpawnTime);
        BatchAccelerate?.Invoke();
        return seconds;
    }

    public void GetRandomCollectibleInBatch()
    {
        Singleton<CollectiblesController>.Instance.UnlockRandomCollectible();
        currentBatch.spawnCollectibleInScooter = false;
    }

    void OnApplicationQuit()
    {
    }

    public bool CanAccelerateBatchWithAds()
    {
        // Ad acceleration opens once the number of arrived batches reaches
        // batchCanAccelerateWithAds.
        return currentBatch.currentBatch >= batchData.batchCanAccelerateWithAds;
    }

    public bool HasRemainingAdsToAccelerate()
    {
        // Batch parks this counter at -1 after it reaches 0, and > 0 rules out both values.
        return currentBatch.currentAdsToAccelerate > 0;
    }

    public void AccelerateWithAd()
    {
        // Uses one free ad, skips the timer, closes the accelerator screen and reports the skipped
        // seconds.
        CurrentBatch.ReduceAccelerateAds();
        int accelerationTime = AccelerateBatchTimer();
        MenuController.instance.GoBack(0.3f);

        Singleton<UnityAnalyticsManager>.Instance.AccelerateBatchEvent(GlobalData.CURRENCY_TYPE.SeeAd, accelerationTime);
    }

    public void AccelerateWithDiamonds()
    {
        // Gems are charged at the current key batch's cost. The flag set afterwards stops
        // GenerateNewBatch from refilling free ads on the next arrival.
        Singleton<CurrencyManager>.Instance.RemoveGems(GetAccelerationCost());
        int accelerationTime = AccelerateBatchTimer();
        currentBatch.SetAccelerationWithDiamonds();

        Singleton<UnityAnalyticsManager>.Instance.AccelerateBatchEvent(GlobalData.CURRENCY_TYPE.Diamonds, accelerationTime);
    }

    public void OnApplicationPause(bool pause)
    {
        if (currentBatch == null || !isDataLoaded)
            return;

        //aparece en pantalla
        if (!pause)
        {
            float offlineTime = OfflineTimeManager.instance.GetSecondsOffline();
            CheckForTimerReset(offlineTime);

            if (currentBatch.IsEmpty())
            {
                // On resume, offline time is applied the same way as in Initialize, but only to an
                // empty batch.
                float currentTime = currentBatch.batchTime - OfflineTimeManager.instance.GetSecondsOffline();

                currentSpawnTime = currentTime < 0 ? 0 : currentTime;

                CheckForTimerReset(currentTime);

                currentBatch.batchTime = currentSpawnTime;

                // The countdown is restarted only if the time ran out. Otherwise the running
                // coroutine keeps counting from the new value.
                if (currentSpawnTime <= 0)
                {
                    StopCoroutine("BatchCountDownTimer");
                    StartCoroutine("BatchCountDownTimer");
                }
            }

        }
        else
        {
            // Skips saving while the save game may be deleted.
            if (Singleton<GameDataManager>.Instance.CanDeleteSaveGame)
                return;

            SaveManager.Instance.SaveCurrentBatch(currentBatch);
        }
    }

    private void CheckForTimerReset(float offlineTime)
    {
    }
}
