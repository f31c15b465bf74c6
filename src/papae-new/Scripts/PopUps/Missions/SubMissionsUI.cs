/*
 * Draws one row of the mission list. SetData stores the row index and draws one of three states.
 * In progress shows "current/goal" with the button disabled. Completed but unclaimed shows the
 * localized CLAIM text with the button enabled. Claimed shows a checkmark, the completed sprites
 * and the overlay, and hides the amount. ClaimReward reports the index to MissionsManager and
 * switches the row to the claimed look itself. All labels come from LocalizeText rows.
 */
using UnityEngine;
using UnityEngine.UI;
using rowIds = Google2u.Game.rowIds;

public class SubMissionsUI : MonoBehaviour {
	public Text descriptionText;
	public Text counterText;
	public Image rewardImage;
	public Text rewardAmountText;
	public Button claimButton;
	public Button claimBar;
	public Image missionImage;
    public Image missionImageOverlay;
    public Sprite inProgessButtonSprite;
    public Sprite inProgessButtonSprite2;
    public Sprite claimButtonSprite;
    public Sprite claimButtonSprite2;
    public Sprite completedButtonSprite;
    public Sprite completedButtonSprite2;
    public Sprite checkmarkImage;
	public Sprite collectPenguinMissionSprite;
	public Sprite mergePenguinsMissionSprite;
	public Sprite collectBatchMissionSprite;
	public Sprite collectFishermanMissionSprite;
	public Sprite collectSparkleMissionSprite;
	public Sprite accelerateBatchMissionSprite;
	public Sprite collectPuzzleMissionSprite;
    public Sprite collectToyMissionSprite;

    /// <summary>
    /// The position of this row's sub-mission in the current mission. SetData sets it and
    /// ClaimReward sends it.
    /// </summary>
    private int index = 0;

    public void SetData(int _index, GlobalData.MissionsType missionType, int goal, int currentAmount, Sprite rewardSprite, int rewardAmount, bool isCompleted, bool hasBeenClaimed) {
		index = _index;
		SetMissionDescription(missionType, goal);
		// For example, an amount of 50 shows as "x50".
		rewardAmountText.text = "x" + rewardAmount;
		rewardImage.sprite = rewardSprite;
		if (!hasBeenClaimed) {
			// The button is interactable exactly when the goal is reached.
			claimButton.interactable = isCompleted;
			if (isCompleted) {
                claimButton.image.sprite = claimButtonSprite;
                claimBar.image.sprite = claimButtonSprite2;
                counterText.text = LocalizeText.GetTextOnRow(rowIds.CLAIM);
                missionImageOverlay.enabled = false;
            }
            else {
                claimButton.image.sprite = inProgessButtonSprite;
                claimBar.image.sprite = inProgessButtonSprite2;
                missionImageOverlay.enabled = false;
                // For example, 3 of 10 shows as "3/10".
                counterText.text = currentAmount + "/" + goal;
            }
			// Re-enabled because the claimed state hides the amount, and the same row can be drawn
			// again later.
			rewardImage.enabled = true;
			rewardAmountText.enabled = true;
		}
		else {
			// Once claimed, the reward icon is replaced by the checkmark, while the image itself
			// stays enabled.
			rewardImage.sprite = checkmarkImage;
			claimButton.interactable = false;
            claimButton.image.sprite = completedButtonSprite;
            claimBar.image.sprite = completedButtonSprite2;
            counterText.text = LocalizeText.GetTextOnRow(rowIds.COMPLETED);
            missionImageOverlay.enabled = true;
			rewardAmountText.enabled = false;
		}
    }

	public void ClaimReward() {
		MissionsManager.instance.ClaimSubMissionReward(index);
		// Updates the button, counter and icon at once. The claim bar sprite and the overlay stay
		// as they were until the next SetData redraws the row.
		claimButton.interactable = false;
        claimButton.image.sprite = completedButtonSprite;
        counterText.text = LocalizeText.GetTextOnRow(rowIds.COMPLETED);
        rewardImage.sprite = checkmarkImage;
		rewardAmountText.enabled = false;
	}

	void SetMissionDescription(GlobalData.MissionsType missionType, int goal) {
		// A mission type not listed leaves the description empty and keeps the previous mission
		// image.
		string missionDescription = "";
		switch (missionType) {
		    case GlobalData.MissionsType.AccelerateBatch:
				// Each description is a localized verb, then the goal, then a localized noun. For
				// example, a goal of 5 gives the ACCELERATE text, " 5 ", then the MOTORBIKES text.
				missionDescription = LocalizeText.GetTextOnRow(rowIds.ACCELERATE) + " " + goal + " " +LocalizeText.GetTextOnRow(rowIds.MOTORBIKES);
				missionImage.sprite = accelerateBatchMissionSprite;
		        break;

		    case GlobalData.MissionsType.CollectBatch:
				missionDescription = LocalizeText.GetTextOnRow(rowIds.RECIEVE) + " " + goal + " " + LocalizeText.GetTextOnRow(rowIds.MOTORBIKES);
				missionImage.sprite = collectBatchMissionSprite;
				break;

		    case GlobalData.MissionsType.CollectFishermanGift:
				missionDescription = LocalizeText.GetTextOnRow(rowIds.FISH) + " " + goal + " " + LocalizeText.GetTextOnRow(rowIds.PRIZES);
                missionImage.sprite = collectFishermanMissionSprite;
		        break;

		    case GlobalData.MissionsType.CollectPenguins:
				missionDescription = LocalizeText.GetTextOnRow(rowIds.COLLECT) + " " + goal + " " + LocalizeText.GetTextOnRow(rowIds.PENGUINS);
                missionImage.sprite = collectPenguinMissionSprite;
                break;

            case GlobalData.MissionsType.CollectPuzzlePiece:
				missionDescription = LocalizeText.GetTextOnRow(rowIds.COLLECT) + " " + goal + " " + LocalizeText.GetTextOnRow(rowIds.PUZZLE_PIECES);
                missionImage.sprite = collectPuzzleMissionSprite;
		        break;

		    case GlobalData.MissionsType.CollectSparkle:
				missionDescription = LocalizeText.GetTextOnRow(rowIds.COLLECT) + " " + goal + " " + LocalizeText.GetTextOnRow(rowIds.FLOATING_FISHES);
                missionImage.sprite = collectSparkleMissionSprite;
                break;

            case GlobalData.MissionsType.CollectToy:
				missionDescription = LocalizeText.GetTextOnRow(rowIds.COLLECT) + " " + goal + " " + LocalizeText.GetTextOnRow(rowIds.TOYS);
                missionImage.sprite = collectToyMissionSprite;
                break;

            case GlobalData.MissionsType.MergePenguins:
				missionDescription = LocalizeText.GetTextOnRow(rowIds.MERGE) + " " + goal + " " + LocalizeText.GetTextOnRow(rowIds.PENGUINS);
                missionImage.sprite = mergePenguinsMissionSprite;
                break;
		}
		descriptionText.text = missionDescription;
	}
}
