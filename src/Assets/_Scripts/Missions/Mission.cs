/*
 * The saved state of a timed mission: three sub-missions (one easy, one normal, one hard) and a
 * main reward. ResetMission refills it from a MissionsData asset. It clears the claim flag,
 * restarts the timer from missionsDuration, rolls new sub-missions, and then picks the main
 * reward. UpdateMissions advances progress by event type. The mission counts as finished only when
 * every sub-mission reward has been claimed, not merely completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[System.Serializable]
public class Mission
{
    public List<SubMission> subMissions;
    public bool hasClaimedReward;
    public int remainingTime;
    public GlobalData.RewardsType rewardType = GlobalData.RewardsType.Gems;
    public int rewardAmount = 1;

    public Mission()
    {
        hasClaimedReward = false;
        subMissions = new List<SubMission>();
        remainingTime = 0;
    }

    /// <summary>
    /// Counts claimed sub-missions, not ones that are merely done.
    /// </summary>
    public int GetCompletedMissionsAmount()
    {
        return subMissions.FindAll(x => x.hasClaimedReward).Count;
    }
    
    
    public int GetFinishedUnclaimedSubMissions()
    {
        return subMissions.FindAll(x => x.IsSubMissionDone() && !x.HasClaimedReward()).Count;
    }

    /// <summary>
    /// Enumerable.All returns true for an empty list, so a mission with no sub-missions counts as
    /// finished. MissionsManager guards against this with a Count check.
    /// </summary>
    public bool HasFinishedAllSubMissions()
    {
        return subMissions.All(x => x.hasClaimedReward);
    }

    /// <summary>
    /// Every sub-mission of the given type advances by one.
    /// </summary>
    public void UpdateMissions(GlobalData.MissionsType missionType)
    {
        var missions = subMissions.FindAll(x => x.missionType == missionType);

        foreach (var mission in missions)
        {
            mission.UpdateSubmission();
        }
    }

    /// <summary>
    /// Only records the claim. It does not check that the sub-missions are finished.
    /// </summary>
    public RewardObject ClaimReward()
    {
        RewardObject rewardObject = new RewardObject();
        hasClaimedReward = true;
        
        rewardObject.rewardType = rewardType;
        rewardObject.rewardAmount = rewardAmount;

        return rewardObject;
    }

    public void ResetMission(MissionsData missionData)
    {
        hasClaimedReward = false;
        remainingTime = missionData.missionsDuration;
        subMissions.Clear();
        SetMissions(missionData);
        SetRewards(missionData);
    }

    private void SetRewards(MissionsData missionData)
    {
        // The int overload excludes the maximum, so any entry can be picked. availableRewards must
        // not be empty.
        int rewardIndex = UnityEngine.Random.Range(0, missionData.availableRewards.Count);
        rewardType = missionData.availableRewards[rewardIndex];

        switch (rewardType)
        {
            case GlobalData.RewardsType.PuzzlePiece:
                rewardAmount = 1;
                break;
            case GlobalData.RewardsType.Gems:
                // The float overload includes both ends and the cast truncates. A range of (5, 10)
                // gives 5 to 9, and 10 only on an exact 10.0. Reward types other than these two
                // keep the previous amount.
                rewardAmount = (int)UnityEngine.Random.Range(missionData.possibleGemsRewards.x, missionData.possibleGemsRewards.y);
                break;
        }
    }

    /// <summary>
    /// One easy sub-mission is picked first. The normal one is then picked from types other than
    /// the easy one's, and the hard one from types used by neither. Each difficulty may have at
    /// most one template per type, or SingleOrDefault throws, and each list must keep an entry
    /// after removal.
    /// </summary>
    private void SetMissions(MissionsData missionData)
    {
        List<SubMission> allSubMissions = new List<SubMission>();

        foreach (var submission in missionData.availableSubmissions)
        {
            // New instances are rolled from the asset's templates, so progress never writes back
            // into the asset.
            var newSubMission = new SubMission();
            newSubMission.SetData(submission.difficulty,
                submission.missionType,
                submission.goalRandomAmount,
                submission.rewardType,
                submission.rewardRandomAmount);
            allSubMissions.Add(newSubMission);
        }

        
        var easyMissions = allSubMissions.FindAll(x => x.difficulty == GlobalData.MissionDifficulty.Easy).ToList();
        var normalMissions = allSubMissions.FindAll(x => x.difficulty == GlobalData.MissionDifficulty.Normal).ToList();
        var hardMissions = allSubMissions.FindAll(x => x.difficulty == GlobalData.MissionDifficulty.Hard).ToList();

        var easyMission = SelectRandomMission(easyMissions);
        var sameNormalType = normalMissions.SingleOrDefault(x => x.missionType == easyMission.missionType);
        normalMissions.Remove(sameNormalType);
        var normalMission = SelectRandomMission(normalMissions);

        var sameHardType = hardMissions.SingleOrDefault(x => x.missionType == easyMission.missionType);
        var sameHardNormalType = hardMissions.SingleOrDefault(x => x.missionType == normalMission.missionType);
        hardMissions.Remove(sameHardType);
        hardMissions.Remove(sameHardNormalType);
        
        var hardMission = SelectRandomMission(hardMissions);

        subMissions.Add(easyMission);
        subMissions.Add(normalMission);
        subMissions.Add(hardMission);
    }

    /// <summary>
    /// Uniform pick. The int Range excludes Count, so any index is valid for a non-empty list.
    /// </summary>
    private SubMission SelectRandomMission(List<SubMission> subMissionList)
    {
        int randomIndex = UnityEngine.Random.Range(0, subMissionList.Count);
        return subMissionList[randomIndex];
    }
}
