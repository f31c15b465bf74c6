/*
 * Shows the current mission: its countdown, main reward, completed-count text, one row per
 * sub-mission and the claim button. MissionsManager events are hooked the first time Show runs, so
 * the manager must exist by then. After that, timer ticks update the countdown and every mission
 * update refreshes the whole panel. Rows in subMissionsUI are matched to sub-missions by index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MissionsUI : MenuScreen {
    public Text remainingTimeText;
    public Text subMissionsCounterText;
    public Image rewardImage;
    public Text rewardAmountText;
	public GameObject claimRewardButton;
	public GameObject disabledClaimButton;
    public Sprite coinSprite;
    public Sprite gemSprite;
    public Sprite puzzleSprite;
    public System.Collections.Generic.List<SubMissionsUI> subMissionsUI;

    private MissionsManager missionManager;
    private TimeSpan timeSpan;

    private void SetEvents() {
        missionManager = MissionsManager.instance;
        missionManager.MissionTimerUpdate += OnMissionTimeUpdate;
        missionManager.MissionUpdated += OnMissionUpdated;
    }

    public override void Show(float animationTime, TransitionAnimation animationType = TransitionAnimation.ScaleChange) {
        // missionManager also works as a subscribed flag, so the events are hooked only once.
        if (missionManager == null) {
            SetEvents();
        }
		// Everything is filled before base.Show, so the panel is up to date when the transition
		// starts.
		timeSpan = System.TimeSpan.FromSeconds(missionManager.GetMissionRemainingTime);
		if (missionManager.GetMissionRemainingTime >= 3600) {
			remainingTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}
		else {
            remainingTimeText.text = string.Format("{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);
		}
        SetRewardData();
        SetSubMissionData();
		SetClaimButtonState();
        base.Show(animationTime, animationType);
    }

    private void OnMissionTimeUpdate(int time) {
        timeSpan = System.TimeSpan.FromSeconds(time);
        // The digits come from the time argument, but the choice of whether to show hours reads
        // GetMissionRemainingTime.
        if (missionManager.GetMissionRemainingTime >= 3600) {
            remainingTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        } else {
            remainingTimeText.text = string.Format("{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);
        }
    }

    private void SetRewardData() {
        // Other reward types keep the previous sprite.
        switch (missionManager.CurrentMission.rewardType) {
            case GlobalData.RewardsType.Coins:
                rewardImage.sprite = coinSprite;
                break;
            case GlobalData.RewardsType.Gems:
                rewardImage.sprite = gemSprite;
                break;
            case GlobalData.RewardsType.PuzzlePiece:
                rewardImage.sprite = puzzleSprite;
                break;
        }
        rewardAmountText.text =  missionManager.CurrentMission.rewardAmount.ToString();
        subMissionsCounterText.text = missionManager.CurrentMission.GetCompletedMissionsAmount() + "/" + missionManager.CurrentMission.subMissions.Count;
    }

    private void SetSubMissionData() {
        // subMissionsUI needs at least as many rows as there are sub-missions. Extra rows are left
        // untouched.
        for (int i = 0; i < missionManager.CurrentMission.subMissions.Count; i++) {
            SubMission currentSubMission = missionManager.CurrentMission.subMissions[i];
            subMissionsUI[i].SetData(
                i,
                currentSubMission.missionType,
                currentSubMission.goalAmount,
                currentSubMission.CurrentAmount(),
                GetRewardImage(currentSubMission.rewardType),
                currentSubMission.rewardAmount,
                currentSubMission.IsSubMissionDone(),
                currentSubMission.HasClaimedReward());
        }
    }

    private Sprite GetRewardImage(GlobalData.RewardsType rewardType) {
        switch (rewardType) {
            case GlobalData.RewardsType.Coins:
                return coinSprite;
                
            case GlobalData.RewardsType.Gems:
                return gemSprite;

            case GlobalData.RewardsType.PuzzlePiece:
                return puzzleSprite;

            // Any other reward type falls back to the coin sprite.
            default:
                return coinSprite;
        }
    }

    private void OnMissionUpdated() {
		SetClaimButtonState();
        SetRewardData();
        SetSubMissionData();
        subMissionsCounterText.text = missionManager.CurrentMission.GetCompletedMissionsAmount() + "/" + missionManager.CurrentMission.subMissions.Count;
    }

	private void SetClaimButtonState() {
		// Claiming is possible only when every sub-mission is finished and the main reward has not
		// been claimed yet.
		if (missionManager.CurrentMission.HasFinishedAllSubMissions() && !missionManager.CurrentMission.hasClaimedReward) {
			claimRewardButton.SetActive(true);
			disabledClaimButton.SetActive(false);
		}
		else {
			claimRewardButton.SetActive(false);
			disabledClaimButton.SetActive(true);
		}
	}

	public void ClaimReward() {
		missionManager.ClaimMainMissionReward();
	}

    public override MenuScreenId ScreenId {
        get {
            return MenuScreenId.MissionsUI;
        }
    }
}
