/*
 * Runs the fisherman's daily reward loop: a countdown in seconds, then a reward from the
 * configured chain, with at most one reward per chain step each calendar day. Start loads the
 * saved FishermanInfo and either resets it for a new day or deducts offline time. It then starts
 * FishermanTimer, which ticks the countdown and raises FishermanTimerEnd, and DayTimer, which
 * resets everything at midnight. GetReward rolls the reward into FishermanInfo and must come
 * before ClaimReward, which pays it out and restarts the countdown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Saved state: rewardInfo holds the rolled or secured reward until claimed, and currentRewardIndex
/// counts rewards taken since initDateTime's day began.
/// </summary>
[Serializable]
public class FishermanInfo
{
    public int currentRewardIndex;
    public DateTime initDateTime;
    [SerializeField] public float remainingTime;
    [SerializeField] public RewardObject rewardInfo;

    public FishermanInfo()
    {
        initDateTime = DateTime.Now;
        currentRewardIndex = 0;
        remainingTime = 0.0f;
        rewardInfo = new RewardObject();
    }
}

public class FishermanController : MonoBehaviour
{
    public delegate void OnFishermanReward();
    public delegate void OnFishermanTimeUpdated(float time);
    public delegate void OnFishermanTimerEnd();

    public event OnFishermanReward FishermanReward;
    public event OnFishermanReward FishermanRewardSecure;
    
    public event OnFishermanTimeUpdated FishermanTimeUpdated;
    public event OnFishermanTimerEnd FishermanTimerEnd;
    public event OnFishermanTimerEnd FishermanDayEnd;
    public event OnFishermanTimerEnd OnFishermanStartFishing;

    /// <summary>
    /// Set in Awake; the fisherman UI classes read it in their Start, which Unity runs after the
    /// Awake calls of objects loaded with the scene.
    /// </summary>
    public static FishermanController instance;

    public FishermanData fishermanData;
    /// <summary>
    /// Set once currentRewardIndex passes the last chain step; cleared only by ResetFishermanDay.
    /// </summary>
    public bool HasReachedMaxRewardsPerDay { get; private set; }

    private FishermanInfo fishermanInfo;

    public FishermanInfo FishermanInfoReward => fishermanInfo;

    public float RemainingTime
    {
        get
        {
            if (fishermanInfo != null)
                return fishermanInfo.remainingTime;
            else
                return 0.0f;
        }
    }


    void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        fishermanInfo = SaveManager.Instance.LoadFishermanInfo();

        if (ADayHasPassed())
            ResetFishermanDay();
        else
        {
            // Example: 300 s left and 500 s offline gives -200, clamped to 0 so the timer ends at
            // once.
            fishermanInfo.remainingTime -= OfflineTimeManager.instance.GetSecondsOffline();

            if (fishermanInfo.remainingTime < 0.0f)
                fishermanInfo.remainingTime = 0.0f;
        }

        if (fishermanInfo.currentRewardIndex >= fishermanData.rewardChain.Count)
            HasReachedMaxRewardsPerDay = true;

        StartCoroutine("FishermanTimer");
        StartCoroutine("DayTimer");
    }

    bool ADayHasPassed()
    {
        // DateTime.Today is midnight of the current day, so an init time of 23:50 yesterday counts
        // as a day passed from 00:00.
        return fishermanInfo.initDateTime < DateTime.Today;
    }

    void ResetFishermanDay()
    {
        // Restarts the chain at step 0 with a zero countdown, so a restarted timer ends
        // immediately and the player can fish at once.
        HasReachedMaxRewardsPerDay = false;
        fishermanInfo.currentRewardIndex = 0;
        fishermanInfo.remainingTime = 0.0f;
        fishermanInfo.initDateTime = DateTime.Now;
        FishermanDayEnd?.Invoke();
    }

    void ResetFishermanInfo()
    {
        fishermanInfo.rewardInfo.rewardType = GlobalData.RewardsType.None;
        fishermanInfo.rewardInfo.rewardAmount = 0;
        // Besides clearing the reward, this sets a full fishingTime countdown for the next catch.
        fishermanInfo.remainingTime = fishermanData.fishingTime;
    }

    IEnumerator FishermanTimer()
    {
        // Ticks one unit per second; when the value is zero or below, including when started at
        // zero, it saves and raises FishermanTimerEnd once.
        while (fishermanInfo.remainingTime > 0)
        {
            yield return new WaitForSeconds(1.0f);
            fishermanInfo.remainingTime--;
            FishermanTimeUpdated?.Invoke(fishermanInfo.remainingTime);
        }

        SaveManager.Instance.SaveFishermanData(fishermanInfo);
        FishermanTimerEnd?.Invoke();
    }

    // It checks if a day has passed and resets fisherman in that case.
    IEnumerator DayTimer()
    {
        while (true)
        {
            yield return new WaitForSeconds(1.0f);

            if (ADayHasPassed())
            {
                ResetFishermanInfo();
                ResetFishermanDay();
                // ResetFishermanDay has just set the countdown back to 0, so this restart ends at
                // once and raises FishermanTimerEnd for the new day.
                StopCoroutine("FishermanTimer");
                StartCoroutine("FishermanTimer");
            }
        }
    }

    public void GetReward()
    {        
        // The index must be below rewardChain.Count, which HasReachedMaxRewardsPerDay tracks.
        FishermanReward reward = fishermanData.rewardChain[fishermanInfo.currentRewardIndex];
        GlobalData.RewardsType securedRewardType = fishermanInfo.rewardInfo.rewardType;

        // A secured type is kept, with the amount of the chain's first step of that type; a puzzle piece or a toy is one
        if (securedRewardType != GlobalData.RewardsType.None)
        {
            reward = fishermanData.rewardChain.Find(step => step.rewardType == securedRewardType)
                ?? new FishermanReward { rewardType = securedRewardType, minMaxRewardAmount = Vector2.one };
        }

        fishermanInfo.rewardInfo.rewardType = reward.rewardType;
        Vector2 minMax = reward.minMaxRewardAmount;

        // The int overload of Random.Range excludes its max, so +1 makes both bounds inclusive: a
        // (10, 50) range gives 10 to 50.
        int rewardAmount = UnityEngine.Random.Range((int)minMax.x, (int)minMax.y + 1);
        fishermanInfo.rewardInfo.rewardAmount = rewardAmount;

        fishermanInfo.currentRewardIndex++;

        if (fishermanInfo.currentRewardIndex >= fishermanData.rewardChain.Count)
            HasReachedMaxRewardsPerDay = true;

        SaveManager.Instance.SaveFishermanData(fishermanInfo);
        FishermanReward?.Invoke();
    }

    public void ClaimReward()
    {
        int rewardAmount = fishermanInfo.rewardInfo.rewardAmount;
        // The multiplier applies only at payout; the stored amount stays as rolled, so 100 coins
        // with a multiplier of 3 pays 300.
        if (Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
        {
            rewardAmount *= Singleton<SubscriptionsController>.Instance.mySubscriptionData.FishermanPrizesMultiplier;
        }

        switch (fishermanInfo.rewardInfo.rewardType)
        {
            case GlobalData.RewardsType.Coins:
                Singleton<CurrencyManager>.Instance.AddCoins(rewardAmount);
                break;
            
            case GlobalData.RewardsType.Gems:
                Singleton<CurrencyManager>.Instance.AddGems(rewardAmount);
                break;

            case GlobalData.RewardsType.PuzzlePiece:
                PuzzleController.instance.SetRandomPiecePendingByUnlockedCategories();
                break;

            case GlobalData.RewardsType.Collectible:
                Singleton<CollectiblesController>.Instance.UnlockRandomCollectible();
                break;
        }

        ResetFishermanInfo();

        // The fresh countdown set by ResetFishermanInfo is only started while rewards remain
        // today.
        if (!HasReachedMaxRewardsPerDay)
        {
            StopCoroutine("FishermanTimer");
            StartCoroutine("FishermanTimer");
        }
    }

    public void StartFishing()
    {
        fishermanInfo.currentRewardIndex = 0;
        fishermanInfo.remainingTime = fishermanData.tutorialFishermanTime;
        StopCoroutine("FishermanTimer");
        StartCoroutine("FishermanTimer");

        OnFishermanStartFishing?.Invoke();
    }

    public void DuplicateReward()
    {
        fishermanInfo.rewardInfo.rewardAmount *= 2;
    }

    /// <summary>
    /// The secured type stays in rewardInfo until the next GetReward, which rolls that type instead
    /// of the chain step's type.
    /// </summary>
    public void SecureRewardType(GlobalData.RewardsType securedRewardType)
    {
        fishermanInfo.rewardInfo.rewardType = securedRewardType;
        SaveManager.Instance.SaveFishermanData(fishermanInfo);
        FishermanRewardSecure?.Invoke();
    }

    void OnApplicationQuit()
    {
        
    }

    public bool AccelerateTimer()
    {
        return false;
    }

    void OnApplicationPause(bool pause)
    {
        if (fishermanInfo == null)
            return;

        if (!SaveManager.Instance.LoadHasUsedFisherman())
            return;

        if (!pause)
        {
            // On resume, offline time is deducted; a countdown that has run out is restarted so it
            // ends at once and raises FishermanTimerEnd.
            fishermanInfo.remainingTime -= OfflineTimeManager.instance.GetSecondsOffline();

            if (fishermanInfo.remainingTime < 0.0f)
                fishermanInfo.remainingTime = 0.0f;

            if (fishermanInfo.remainingTime <= 0.0f)
            {
                StopCoroutine("FishermanTimer");
                StartCoroutine("FishermanTimer");
            }
        }
        else
        {
            if (Singleton<GameDataManager>.Instance.CanDeleteSaveGame)
                return;

            SaveManager.Instance.SaveFishermanData(fishermanInfo);
        }

    }
}
