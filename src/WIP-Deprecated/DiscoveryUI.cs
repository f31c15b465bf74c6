/*
 * Shows a single discovered reward. SetData sets the amount text, the reward icon and the source
 * badge (bottle or mission), and decides whether the duplicate button appears. CloseDiscoveryUI
 * asks DiscoveryController to pay out and then goes back. GiveReward here only plays the out
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiscoveryUI : MenuScreen {
    public Image rewardImage;
    public Image discoveryTypeImage;
    public Text rewardAmountText;
    public GameObject duplicateButton;
    public Animator discoveryAnimator;

    public Sprite coinSprite;
    public Sprite gemSprite;
    public Sprite puzzlePieceSprite;
    public Sprite collectibleSprite;
    public Sprite bottleSprite;
    public Sprite missionSprite;

    private const string outAnimationKey = "out";

    public override MenuScreenId ScreenId => MenuScreenId.DiscoveryRewardUI;

    public override void Show(float animationTime, TransitionAnimation animationType) {
        base.Show(animationTime, animationType);
    }

    /// <summary>
    /// The text is the amount followed by the enum name; for example, 25 and Gems give "25 Gems".
    /// Types not handled below keep whatever sprite was there before.
    /// </summary>
    public void SetData(GlobalData.RewardsType rewardType, int amount, bool isFromBottle) {
        rewardAmountText.text = amount + " " + rewardType.ToString();
        switch (rewardType) {
            case GlobalData.RewardsType.Coins:
                rewardImage.sprite = coinSprite;
                break;
            case GlobalData.RewardsType.Gems:
                rewardImage.sprite = gemSprite;
                break;
            case GlobalData.RewardsType.PuzzlePiece:
                rewardImage.sprite = puzzlePieceSprite;
                break;
            case GlobalData.RewardsType.Collectible:
                rewardImage.sprite = collectibleSprite;
                break;
        }
        discoveryTypeImage.sprite = (isFromBottle ? bottleSprite : missionSprite);
        // The duplicate button appears only for Gems and Coins, the two kinds whose payout uses
        // the multiplier.
        if (rewardType == GlobalData.RewardsType.Gems || rewardType == GlobalData.RewardsType.Coins) {
            duplicateButton.SetActive(true);
        } else {
            duplicateButton.SetActive(false);
        }
    }

    public void GiveReward() {
        discoveryAnimator.Play(outAnimationKey);
    }
    
    /// <summary>
    /// The reward is paid before the screen is popped.
    /// </summary>
    public void CloseDiscoveryUI() {
        DiscoveryController.instance.GiveReward();
        MenuController.instance.GoBack(0.30f);
    }

    public void TryDuplicateReward() {
        DiscoveryController.instance.TryDuplicateReward();
    }
}
