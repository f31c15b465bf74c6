/*
 * Drives one reward-type button on the fisherman screen, letting the player secure that type for
 * the next catch. Start picks an initial state from the controller's current reward type and from
 * whether puzzles or collectibles remain. Clicks move Normal to Asking and Asking to Selected,
 * which calls SecureRewardType. Controller events return the button to Normal when a countdown
 * ends, or block it once another type is secured. SetButtonBehaviour turns each state into
 * visibility, sprite and button flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishermanRewardUI : MonoBehaviour
{
    public GlobalData.RewardsType rewardType;

    private FishermanController fishermanController;
    private Button rewardButton;
    public Image rewardButtonImage;
    public Sprite originalSprite;
    public Sprite askingSprite;

    public GameObject askingPriceText;
    public GameObject gemImage;

    private ButtonState currentState = ButtonState.Normal;

    void Start()
    {
        fishermanController = FishermanController.instance;
        rewardButton = GetComponent<Button>();

        fishermanController.FishermanTimerEnd += OnFishermanTimerEnd;
        fishermanController.FishermanRewardSecure += OnRewardSecure;

        // A matching secured type shows as Selected, no secured type as Normal, and any other
        // secured type blocks this button.
        if (fishermanController.FishermanInfoReward.rewardInfo.rewardType == rewardType)
            currentState = ButtonState.Selected;
        else if (fishermanController.FishermanInfoReward.rewardInfo.rewardType == GlobalData.RewardsType.None)
            currentState = ButtonState.Normal;
        else
            currentState = ButtonState.Blocked;

        // An exhausted puzzle or collectible pool blocks the button whatever the secured type.
        switch(rewardType)
        {
            case GlobalData.RewardsType.PuzzlePiece:
                if (!PuzzleController.instance.HasAvailablePuzzles())
                    currentState = ButtonState.Blocked;
                break;

            case GlobalData.RewardsType.Collectible:
                if (Singleton<CollectiblesController>.Instance.HasAllCollectibles())
                    currentState = ButtonState.Blocked;
                break;
        }

        SetButtonBehaviour();
    }

    public void OnButtonClick()
    {
        // Blocked and Selected have no case, so clicks there change nothing; securing takes two
        // clicks, the first showing the gem price.
        switch(currentState)
        {
            case ButtonState.Normal:
                currentState = ButtonState.Asking;
                break;

            case ButtonState.Asking:
                fishermanController.SecureRewardType(rewardType);
                currentState = ButtonState.Selected;
                break;
        }


        SetButtonBehaviour();
    }

    void SetButtonBehaviour()
    {
        switch(currentState)
        {
            case ButtonState.Normal:
                askingPriceText.SetActive(false);
                gemImage.SetActive(false);
                rewardButtonImage.sprite = originalSprite;
                rewardButton.interactable = true;
                rewardButton.enabled = true;
                break;

            case ButtonState.Asking:
                askingPriceText.SetActive(true);
                gemImage.SetActive(true);
                rewardButtonImage.sprite = askingSprite;
                rewardButton.interactable = true;
                rewardButton.enabled = true;
                break;

            case ButtonState.Blocked:
                askingPriceText.SetActive(false);
                gemImage.SetActive(false);
                rewardButtonImage.sprite = originalSprite;
                // Blocked greys the button out through interactable, while Selected disables the
                // Button component itself.
                rewardButton.interactable = false;
                break;

            case ButtonState.Selected:
                askingPriceText.SetActive(false);
                gemImage.SetActive(false);
                rewardButtonImage.sprite = originalSprite;
                rewardButton.enabled = false;
                break;
        }
    }

    void OnFishermanTimerEnd()
    {
        // Each finished countdown makes the button selectable again, even after a type was
        // secured.
        currentState = ButtonState.Normal;
        SetButtonBehaviour();
    }

    void OnRewardSecure()
    {
        if (fishermanController.FishermanInfoReward.rewardInfo.rewardType != rewardType)
        {   
            currentState = ButtonState.Blocked;
            SetButtonBehaviour();
        }
    }

    private enum ButtonState
    {
        Normal,
        Asking,
        Blocked,
        Selected
    }
}
