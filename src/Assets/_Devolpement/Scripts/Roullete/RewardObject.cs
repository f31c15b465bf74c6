/*
 * A weighted reward entry for rds tables, holding a reward type, a configured probability and an
 * amount rolled on each use.
 */
using System;
using UnityEngine;
using static GlobalData;

[Serializable]
public class RewardObject : rds.RDSObject
{
    public RewardsType rewardType;
    public float probability;
    [HideInInspector]
    public int rewardAmount;

    public RewardObject()
    {
        rewardType = RewardsType.None;
        probability = 0f;
        rewardAmount = 0;
    }

    public void GetRandomRewardAmount(float minValue, float maxValue)
    {
        // Adding 1 before truncating gives maxValue its share of rolls: with 5 and 10, a roll of
        // 10.7 becomes 10.
        rewardAmount = (int)UnityEngine.Random.Range(minValue, maxValue + 1);
    }
}
