/*
 * Spawns sparkles forever at random intervals within the data's range. A spawn happens only once
 * the player's batch reaches the golden fish threshold and a free position exists. Each spawn
 * takes a pooled sparkle, gives it a reward and a random anchor, and plays the appear sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SparkleManager : MonoBehaviour
{
    public static SparkleManager instance;

    public SparkleData mySparkleData;

    private GameObject spawned;
    private SparkleBehavior sparkle;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        StartCoroutine(SpawnSparkle());
    }

    IEnumerator SpawnSparkle()
    {
        while (true)
        {
            var timeToWait = Random.Range(mySparkleData.minMaxSpawnSeconds.x, mySparkleData.minMaxSpawnSeconds.y);
            yield return new WaitForSeconds(timeToWait);

            if (BatchController.Instance.CurrentBatch.currentBatch >= TutorialConditionChecker.BATCH_ID_FOR_GOLDEN_FISH)
            {
                if (SparklePositions.instance.HasAvailablePositions)
                {
                    spawned = PoolManager.Instance.GetPrefabPool("sparkle_particle").Spawn();
                    sparkle = spawned.GetComponent<SparkleBehavior>();

                    // Only the type is taken from the drawn reward. The amount is rolled afresh
                    // from the gold range, so the amounts stored in the list are not used here.
                    var reward = new RewardObject { rewardType = mySparkleData.GetReward().rewardType };
                    reward.GetRandomRewardAmount(mySparkleData.minMaxGoldReward.x, mySparkleData.minMaxGoldReward.y);

                    sparkle.Init(SparklePositions.instance.UseRandomPosition(), reward);
                    AudioController.instance.PlaySound("gold_fish_appears");
                }
            }
        }
    }
}
