/*
 * Asset holding the chest's reward pool, its coin range (x lowest, y highest) and the activation
 * threshold; GetReward passes the pool to Rewards.GetReward.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "DefaultFishermanData", menuName = "ChestData")]
public class ChestData : ScriptableObject
{
    public List<RewardObject> possibleRewards;
    public Vector2 minAndMaxCoinsRewards;
    public int minimumCoinsToActivate = 100;

    public RewardObject GetReward()
    {
        return Rewards.GetReward(this.possibleRewards);
    }
}
