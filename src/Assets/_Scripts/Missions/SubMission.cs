/*
 * A serializable sub-mission: range templates set in the asset, plus the rolled goal, the reward
 * and the progress. SetData rolls the goal and reward from the ranges. UpdateSubmission counts one
 * event at a time, capped at the goal, and the sub-mission is done once the count reaches the
 * goal.
 */
using UnityEngine;

[System.Serializable]
public class SubMission
{
    public GlobalData.MissionDifficulty difficulty;
    public GlobalData.MissionsType missionType;
    public GlobalData.RewardsType rewardType;

    public Vector2 goalRandomAmount;
    /// <summary>
    /// Hidden in the Inspector but still serialized, so progress and claim state are saved with the
    /// mission.
    /// </summary>
    [HideInInspector] public int currentAmount = 0;
    [HideInInspector] public bool hasClaimedReward = false;
    [HideInInspector] public int goalAmount;

    public Vector2 rewardRandomAmount;
    [HideInInspector] public int rewardAmount;

    public void SetData(GlobalData.MissionDifficulty _difficulty, 
        GlobalData.MissionsType _missionType,
        Vector2 _goalRandomAmount,
        GlobalData.RewardsType _rewardType,
        Vector2 _rewardAmount)
    {
        difficulty = _difficulty;
        missionType = _missionType;
        // The int Range excludes its maximum, so the +1 makes it inclusive: (3, 5) gives 3, 4 or
        // 5. Fractional bounds are truncated first.
        goalAmount = Random.Range((int)_goalRandomAmount.x, (int)_goalRandomAmount.y + 1);
        rewardType = _rewardType;
        rewardAmount = Random.Range((int)_rewardAmount.x, (int)_rewardAmount.y + 1);
    }
    
    public bool IsSubMissionDone()
    {
        return currentAmount >= goalAmount;
    }

    public int CurrentAmount()
    {
        return currentAmount;
    }

    public bool HasClaimedReward()
    {
        return hasClaimedReward;
    }

    /// <summary>
    /// Capped at the goal. With a goal of 3, a fourth event leaves the count at 3.
    /// </summary>
    public void UpdateSubmission()
    {
        currentAmount++;
        if (currentAmount > goalAmount)
        {
            currentAmount = goalAmount;
        }
    }

    /// <summary>
    /// No check for being done or already claimed. Callers such as CanClaimSubMissionReward decide
    /// that.
    /// </summary>
    public RewardObject ClaimReward()
    {
        RewardObject rewardObject = new RewardObject();
        hasClaimedReward = true;
        
        rewardObject.rewardType = rewardType;
        rewardObject.rewardAmount = rewardAmount;

        return rewardObject;
    }
}
