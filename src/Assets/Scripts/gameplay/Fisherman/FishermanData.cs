/*
 * Configures the fisherman: fishingTime in seconds (default 7200, two hours), the tutorial
 * countdown, and the ordered reward chain, one step per daily reward.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FishermanReward
{
    public GlobalData.RewardsType rewardType;
    public Vector2 minMaxRewardAmount;
}

[CreateAssetMenu(fileName = "DefaultFishermanData", menuName = "FishermanData")]
public class FishermanData : ScriptableObject
{
    public float fishingTime = 2.0f * 60.0f * 60.0f;
    public int tutorialFishermanTime;
    public List<FishermanReward> rewardChain;
}
