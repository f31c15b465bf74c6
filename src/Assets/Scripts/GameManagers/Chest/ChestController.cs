/*
 * Tracks a daily chest. Start loads ChestInfo from the save, and DayTimer checks it again every
 * second; once its start date is before today it is reset to three uses. CheckIfCanActivate raises
 * ChestActivated when uses remain and coins are below the chest's threshold, or when that already
 * happened since the last reset. It reruns on each coin change, reset and use. GetChestReward
 * spends a use, rolls the reward and raises ChestRewardOpen, and pausing the app stores ChestInfo
 * unless the save is marked deletable.
 */
using System;
using System.Collections;
using UnityEngine;

public class ChestController : MonoBehaviour
{
    public delegate void OnChestEvent();

    public event OnChestEvent ChestActivated;

    public event OnChestEvent ChestRewardOpen;

    public static ChestController instance;

    public ChestData chestData;

    public RewardObject ChestReward { get; private set; }

    private ChestInfo chestInfo;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        this.chestInfo = SaveManager.Instance.LoadChestInfo();
        if (this.ADayHasPassed())
        {
            this.ResetChest();
        }

        Singleton<CurrencyManager>.Instance.CoinsChanged +=
            new CurrencyManager.OnCurrencyChange(OnCoinsUpdate);
        // Both calls find the methods by name, so renaming CheckIfCanActivate or DayTimer breaks
        // them.
        base.Invoke("CheckIfCanActivate",
            1f);
        base.StartCoroutine("DayTimer");
    }

    private void CheckIfCanActivate()
    {
        if (Singleton<CurrencyManager>.Instance == null)
        {
            return;
        }

        if (chestInfo == null)
        {
            this.chestInfo = SaveManager.Instance.LoadChestInfo();
        }

        // With minimumCoinsToActivate 100: at 40 coins and 3 uses the chest activates and
        // hasBeenShown is set; after coins rise to 500 it still activates, until uses reach 0 or
        // the daily reset clears hasBeenShown.
        if (Singleton<CurrencyManager>.Instance.TotalCoins <
            this.chestData.minimumCoinsToActivate && this.chestInfo.remainingUses > 0)
        {
            this.chestInfo.hasBeenShown = true;
            this.ChestActivated?.Invoke();
        }
        else if (this.chestInfo.remainingUses > 0 && this.chestInfo.hasBeenShown)
        {
            this.ChestActivated?.Invoke();
        }
    }

    private bool ADayHasPassed()
    {
        // Compares with today's midnight, so a start at 23:00 yesterday resets from midnight on,
        // whatever the elapsed hours.
        return this.chestInfo.initDateTime < DateTime.Today;
    }

    private void ResetChest()
    {
        this.chestInfo.hasBeenShown = false;
        this.chestInfo.initDateTime = DateTime.Now;
        this.chestInfo.remainingUses = 3;
        this.CheckIfCanActivate();
    }

    private IEnumerator DayTimer()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            if (this.ADayHasPassed())
            {
                this.ResetChest();
            }
        }
    }

    private void ReduceChestCounter()
    {
        // No lower bound; at zero uses CheckIfCanActivate simply raises nothing.
        this.chestInfo.remainingUses--;
        this.CheckIfCanActivate();
    }

    public void GetChestReward()
    {
        // Spending the use first lets CheckIfCanActivate raise ChestActivated again before the
        // reward is picked.
        this.ReduceChestCounter();
        this.ChestReward = this.chestData.GetReward();
        // Float range with both ends inclusive, then truncated: x 10 and y 50 gives 10 to 49, and
        // 50 only on an exact maximum draw.
        this.ChestReward.rewardAmount = (int)UnityEngine.Random.Range(
            this.chestData.minAndMaxCoinsRewards.x,
            this.chestData.minAndMaxCoinsRewards.y);

        this.ChestRewardOpen?.Invoke();
    }

    private void OnCoinsUpdate(int newCurrency, int amount)
    {
        this.CheckIfCanActivate();
    }

    private void OnApplicationQuit()
    {
    }

    private void OnApplicationPause(bool pause)
    {
        if (this.chestInfo == null)
        {
            return;
        }

        if (pause)
        {
            if(Singleton<GameDataManager>.Instance.CanDeleteSaveGame)
                return;
            
            SaveManager.Instance.SaveChestInfo(this.chestInfo);
        }
    }
}

[Serializable]
public class ChestInfo
{
    /// <summary>
    /// Set to DateTime.Now on creation and reset, then compared with DateTime.Today to detect a new
    /// day.
    /// </summary>
    public DateTime initDateTime;
    /// <summary>
    /// Keeps the chest activating for the rest of the day after coins rise above the threshold.
    /// </summary>
    public bool hasBeenShown;
    public int remainingUses = 3;

    public ChestInfo()
    {
        this.initDateTime = DateTime.Now;
        this.remainingUses = 3;
    }
}
