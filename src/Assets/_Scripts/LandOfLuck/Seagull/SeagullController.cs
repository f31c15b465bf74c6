/*
 * Times seagull appearances and picks the seagull's reward. A loop waits a random time, then
 * raises SeagullActivate once the player's batch reaches the seagull threshold. If the camera is
 * away from the main game room at that moment, the loop ends and a flag is set. Returning to the
 * main room then raises the activation at once and restarts the loop. GiveReward draws a reward,
 * rolls its amount and raises SeagullReward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class SeagullController : MonoBehaviour
{
    public static SeagullController instance;

    public Vector2 minMaxSecondsToWait;
    public List<RewardObject> rewards;

    public Vector2 minMaxCoinsRewards;
    public Vector2 minMaxGemRewards;

    public Action SeagullActivate;
    public Action SeagullReward;

    private RewardObject selectedReward;
    public RewardObject SelectedReward => selectedReward;

    private bool isWaitingToSpawn;

    void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        CameraMovement.Instance.RoomChanged += OnRoomChanged;
        StartCoroutine(StartSeagullCoroutine());
    }

    IEnumerator StartSeagullCoroutine()
    {
        while (true)
        {
            // The cast truncates the roll; for example, a roll of 47.8 waits 47 seconds.
            var timeToWait = (int)Random.Range(minMaxSecondsToWait.x, minMaxSecondsToWait.y);
            yield return new WaitForSeconds(timeToWait);

            if (BatchController.Instance.CurrentBatch.currentBatch >= TutorialConditionChecker.BATCH_ID_FOR_SEAGULL)
            {
                if (CameraMovement.Instance.CurrentRoom != GlobalData.CameraRoomsIndex.MAIN_GAME)
                {
                    break;
                }

                SeagullActivate?.Invoke();
            }
        }
        
        isWaitingToSpawn = true;
    }

    public void GiveReward()
    {
        selectedReward = Rewards.GetReward(rewards);

        switch (selectedReward.rewardType)
        {
            case GlobalData.RewardsType.Coins:

                // Coins and gems get a fresh random amount in the configured range on each draw.
                // Other reward types keep the amount already stored on the reward.
                selectedReward.rewardAmount = (int)Random.Range(minMaxCoinsRewards.x, minMaxCoinsRewards.y);
                break;

            case GlobalData.RewardsType.Gems:

                selectedReward.rewardAmount = (int)Random.Range(minMaxGemRewards.x, minMaxGemRewards.y);
                break;
        }

        SeagullReward?.Invoke();

        AudioController.instance.PlaySound("PartyTheme");
    }

    void OnRoomChanged(int roomIndex)
    {
        if(roomIndex == (int)GlobalData.CameraRoomsIndex.MAIN_GAME && isWaitingToSpawn)
        {
            isWaitingToSpawn = false;
            SeagullActivate?.Invoke();
            StartCoroutine(StartSeagullCoroutine());
        }
    }
}
