/*
 * Tracks the roulette's spin allowance and its reset countdown, and saves both. RemainingTime
 * equals timeToResetRoulette until the first spin. The first spin starts a countdown in one-second
 * steps, and each later spin uses up one ad. When the countdown reaches zero, whether online or
 * through time spent offline, both values are reset and saved and RouletteReset is raised.
 * GetReward picks a reward from a weighted table and returns the wheel rotation for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RouletteManager : MonoBehaviour
{
    public static RouletteManager instance;

    public int timeToResetRoulette;
    public int maxAdsAmount = 3;
    public int RemainingTime { get; private set; }
    public int RemainingAds { get; private set; }
    public event OnRouletteReset RouletteReset; 
    public event OnRouletteSuccess RouletteSuccess;
    public event OnRouletteTimerUpdate RouletteTimerUpdate;

    public RouletteData rouletteData;
    private bool hasLoadedData;

    private WheelProbabilities selectedReward;
    public WheelProbabilities SelectedReward => selectedReward;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        RemainingAds = SaveManager.Instance.LoadRemainingRouletteAds();
        RemainingTime = SaveManager.Instance.LoadRouletteRemainingTime();
        hasLoadedData = true;

        CheckRemainingTime();

        RouletteReset?.Invoke();
    }

    private void ReduceAD()
    {
        RemainingAds--;
        SaveManager.Instance.SaveRemainingRouletteAds(RemainingAds);
    }

    private void SpinFirstRoulette()
    {
        // Stopping the coroutine first keeps only one countdown running; a coroutine started by
        // name can be stopped by the same name.
        StopCoroutine("RemainingADCoroutine");
        StartCoroutine("RemainingADCoroutine");
    }

    public void SpinRoulette()
    {
        if (!HasSpunFirstRoulette())
            SpinFirstRoulette();
        else
            ReduceAD();

        RouletteSuccess?.Invoke();
    }

    /// <summary>
    /// The full timer value marks the not-yet-spun state, so any decrease means the countdown has
    /// started. For example, with timeToResetRoulette at 3600, a RemainingTime of 3599 counts as
    /// spun.
    /// </summary>
    public bool HasSpunFirstRoulette()
    {
        return RemainingTime != timeToResetRoulette;
    }

    IEnumerator RemainingADCoroutine()
    {
        while (RemainingTime > 0)
        {
            yield return new WaitForSeconds(1.0f);
            RemainingTime -= 1;
            RouletteTimerUpdate?.Invoke();
        }

        ResetRoulette();
    }

    /// <summary>
    /// On pause the remaining seconds are saved; on resume the time spent away is taken off them.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (pause)
        { 
            SaveManager.Instance.SaveRouletteRemainingTime(RemainingTime);
        }
        else
        {
            CheckRemainingTime();
        }
    }

    private void OnApplicationQuit()
    {
    }

    private void CheckRemainingTime()
    {
        // Resume events that arrive before Start has loaded the saved values are ignored.
        if (!hasLoadedData)
            return;

        if(HasSpunFirstRoulette())
        {
            // For example, 500 seconds left and 200 seconds offline leaves 300 and restarts the
            // countdown. With 600 seconds offline the value goes to -100 and the roulette resets
            // at once.
            int offlineSeconds = (int)OfflineTimeManager.instance.GetSecondsOffline();

            RemainingTime -= offlineSeconds;

            if(RemainingTime > 0)
            {
                StopCoroutine("RemainingADCoroutine");
                StartCoroutine("RemainingADCoroutine");
            }
            else
            {
                ResetRoulette();
            }
        }
    }

    private void ResetRoulette()
    {
        RemainingTime = timeToResetRoulette;
        RemainingAds = maxAdsAmount;
        SaveManager.Instance.SaveRemainingRouletteAds(RemainingAds);
        SaveManager.Instance.SaveRouletteRemainingTime(RemainingTime);
        RouletteReset?.Invoke();
    }

    public Vector3 GetReward()
    {
        var table = new rds.RDSTable();

        for (int i = 0; i < rouletteData.rewards.Count; i++)
        {
            // Puzzle piece rewards get zero weight while no puzzles are available, so they cannot
            // be drawn. Every other reward uses its set probability.
            if(rouletteData.rewards[i].rewardType == GlobalData.RewardsType.PuzzlePiece)
            {
                if(PuzzleController.instance.HasAvailablePuzzles())
                {
                    rouletteData.rewards[i].rdsProbability = rouletteData.rewards[i].probability;
                }
                else
                {
                    rouletteData.rewards[i].rdsProbability = 0;
                }
            }
            else
            {
                rouletteData.rewards[i].rdsProbability = rouletteData.rewards[i].probability;
            }

            table.AddEntry(rouletteData.rewards[i]);
        }

        // The first drawn entry is the reward. The wheel then stops on one of that reward's
        // allowed rotations, chosen at random and returned as a Z angle.
        selectedReward = table.rdsResult.First() as WheelProbabilities;

        int chosenRewardRandomAngleIndex = UnityEngine.Random.Range(0, selectedReward.wheelRotations.Length);
        int rotation = selectedReward.wheelRotations[chosenRewardRandomAngleIndex];

        return new Vector3(0, 0, rotation);
    }

    public delegate void OnRouletteReset();
    public delegate void OnRouletteSuccess();
    public delegate void OnRouletteTimerUpdate();
}
