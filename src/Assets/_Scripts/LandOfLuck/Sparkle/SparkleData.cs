/*
 * Settings asset for sparkles: the spawn delay range, the weighted reward list and the gold amount
 * range. GetReward draws from the list through Rewards.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "DefaultSparkleData", menuName = "SparkleData")]

public class SparkleData : ScriptableObject
{
    public Vector2 minMaxSpawnSeconds = new Vector2(10f, 15f);
    public List<RewardObject> rewards;
    public Vector2 minMaxGoldReward = new Vector2(0f, 0f);

    public RewardObject GetReward()
    {
        return Rewards.GetReward(rewards);
    }
}
