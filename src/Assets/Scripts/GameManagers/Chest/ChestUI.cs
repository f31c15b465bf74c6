/*
 * Shows the chest object when ChestController activates it and the current batch has reached the
 * chest's batch id, and hides it when the chest ad call succeeds. When a reward opens, seven coin
 * particles play; once they finish, the reward is added as coins or gems and its amount appears in
 * a tooltip for two seconds.
 */
using UnityEngine;

public class ChestUI : MonoBehaviour
{
    public GameObject chestObject;
    public ToolTip tooltipObject;

    private void Awake()
    {
        this.chestObject.SetActive(false);
    }

    private void Start()
    {
        ChestController.instance.ChestActivated +=
            new ChestController.OnChestEvent(OnChestActivated);
        ChestController.instance.ChestRewardOpen +=
            new ChestController.OnChestEvent(OnChestReward);
    }

    public void ActivateChest()
    {
        // The chest hides only when ChestAD returns true.
        if (AdsController.Instance.ChestAD())
        {
            this.chestObject.SetActive(false);
        }
    }

    private void OnChestActivated()
    {
        // Nothing shows before BatchController and its current batch exist, or before the batch id
        // for chests is reached.
        if (Singleton<BatchController>.Instance == null ||
            Singleton<BatchController>.Instance.CurrentBatch == null)
        {
            return;
        }

        if (Singleton<BatchController>.Instance.CurrentBatch.currentBatch < TutorialConditionChecker.BATCH_ID_FOR_CHEST)
        {
            return;
        }

        if (!this.chestObject.activeInHierarchy)
        {
            this.chestObject.SetActive(true);
        }
    }

    private void OnChestReward()
    {
        ParticleManager.instance.SpawnBunchOfParticles(7, "coins_particle_ui",
            null, Vector3.zero, collectWhenFinished:true,
            onCompleteCallback:this.OnCompleteAnimation);
    }

    private void OnCompleteAnimation()
    {
        RewardObject chestReward = ChestController.instance.ChestReward;
        // Reward types other than Coins and Gems add nothing but still show their amount in the
        // tooltip.
        switch (chestReward.rewardType)
        {
            case GlobalData.RewardsType.Coins:
                Singleton<CurrencyManager>.Instance.AddCoins(chestReward.rewardAmount);
                break;
            case GlobalData.RewardsType.Gems:
                Singleton<CurrencyManager>.Instance.AddGems(chestReward.rewardAmount);
                break;
        }

        this.tooltipObject.SetText(chestReward.rewardAmount.ToString());
        this.tooltipObject.ShowToolTip(0.1f);
        // Invoked by name, so HideTooltip must keep this name.
        base.Invoke("HideTooltip", 2f);
    }

    private void HideTooltip()
    {
        this.tooltipObject.HideToolTip(0.1f);
    }
}
