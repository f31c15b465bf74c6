/*
 * Presents the fisherman in its room: the start-fishing prompt, the countdown text, the
 * tap-to-claim interaction and the reward reveal, all driven by FishermanController's events and
 * calls. OnRoomChanged sets the view from whether the fisherman was ever used, whether today's
 * rewards are exhausted and whether the countdown has ended. Enough quick taps call GetReward,
 * which rolls the reward in the controller, shows it with the subscription multiplier and spawns
 * particles whose completion callback calls ClaimReward. OnPullOutAnimationFinish then shows the
 * timer again or the come-back text, and SetCompletedSprites marks the chain steps taken today.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;



public class FishermanUI : MonoBehaviour
{
    public GameObject comeBackText;
    public GameObject timerObject;
    public Text fishermanRemainingTimeText;
    public GameObject claimButton;
    public Animator fishermanAnimator;
    public Animator uiAnimator;

    public GameObject startFishingFrame;

    public CameraRoomUI roomUI;

    public Text rewardAmountText;
    public Image rewardImage;
    public GameObject[] dailyRewardListImages;
    public GameObject[] completedRewardImages;
    public Transform[] timerPositions;

    public Sprite coinSprite;
    public Sprite gemSprite;

    public GameObject anchorObject;

    private FishermanController fishermanController;

    /// <summary>
    /// Taps within secondsToResetTaps of each other add up; a longer gap resets the count.
    /// </summary>
    private int currentTaps;
    private bool isCountingTaps = false;

    const string startFishingAnimationKey = "Popup_startfishing";
    const string tapAnimationKey = "tap";
    const string waitAnimationKey = "waitingtime";

    Transform fishermanObject = null;
    const string fishermanStartFishingAnimationKey = "startidle";
    const string fishermanIdleAnimationKey = "idle";
    const string fishermanPullAnimationKey = "pullfish";
    const string fihsermanPullOutAnimationKey = "pullfishout";

    public int requiredTaps = 10;
    public float secondsToResetTaps = 1.0f;


    void Start()
    {
        fishermanController = FishermanController.instance;
        fishermanController.FishermanTimeUpdated += FishermanTimerUpdated;
        fishermanController.FishermanTimerEnd += FishermanTimerEnded;
        
        fishermanRemainingTimeText.text = "";

        SetCompletedSprites();

        roomUI.RoomActive += OnRoomChanged;
    }

    void SetCompletedSprites()
    {
        // currentRewardIndex counts rewards taken, so the last taken step is one lower; with none
        // taken nothing changes.
        int rewardIndex = fishermanController.FishermanInfoReward.currentRewardIndex - 1;
        
        if (rewardIndex < 0)
            return;

        for(int i = 0; i < completedRewardImages.Length; i++)
        {
            completedRewardImages[i].SetActive(false);
        }

        foreach(var item in dailyRewardListImages)
        {
            var images = item.GetComponentsInChildren<Image>();

            foreach(var image in images)
            {
                image.color = Color.white;
            }
        }

        // Steps 0 to rewardIndex get their completed marker; after 3 rewards, steps 0, 1 and 2.
        for(int i = 0; i <= rewardIndex; i++)
        {
            completedRewardImages[i].SetActive(true);
        }

        for(int i = 0; i <= rewardIndex; i++)
        {
            var images = dailyRewardListImages[i].GetComponentsInChildren<Image>();

            foreach(var image in images)
            {
                if(image.gameObject.name != "CompletedImage")
                    image.color = Color.white;
            }
        }

        // The timer moves beside the last taken step, when a position is defined for it.
        if (rewardIndex < timerPositions.Length)
        {
            timerObject.SetActive(true);
            anchorObject.SetActive(true);
            timerObject.transform.position = timerPositions[rewardIndex].position;
        }
    }

    /// <summary>
    /// Each tap reschedules TapTimerCoroutine, so the count survives only while taps keep coming;
    /// with 10 required and a 1 s window, ten taps each under 1 s apart claim the reward.
    /// </summary>
    public void TapToClaimReward()
    {
        if (!isCountingTaps)
        {
            currentTaps++;

            isCountingTaps = true;
            Invoke("TapTimerCoroutine", secondsToResetTaps);
        }
        else
        {
            currentTaps++;
            CancelInvoke("TapTimerCoroutine");
            Invoke("TapTimerCoroutine", secondsToResetTaps);
        }

        ScaleFishermanOnTap();

        if (currentTaps >= requiredTaps)
        {
            currentTaps = 0;
            GetReward();
        }
    }

    void ScaleFishermanOnTap()
    {
        if (fishermanObject == null)
        {
            // Looked up once by name under the animator and cached.
            fishermanObject = fishermanAnimator.transform.Find("FishermanObject");
        }

        fishermanObject.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1).SetEase(Ease.OutBounce);
    }

    void TapTimerCoroutine()
    {
        isCountingTaps = false;
        currentTaps = 0;

        // Completing the punch tween leaves the fisherman at its normal scale.
        DOTween.Kill(fishermanObject, true);
    }
    
    public void GetReward()
    {
        DOTween.Kill(fishermanObject, true);
        fishermanController.GetReward();

        int rewardAmount = fishermanController.FishermanInfoReward.rewardInfo.rewardAmount;
        // The multiplier here only changes the displayed amount; ClaimReward applies it separately
        // to the payout.
        if (Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
        {
            rewardAmount *= Singleton<SubscriptionsController>.Instance.mySubscriptionData.FishermanPrizesMultiplier;
        }

        rewardAmountText.text = "x" + rewardAmount;

        SetButtons(false, false, null);

        SetRewardSprites();
        SetRewardParticles();
        fishermanAnimator.Play(fihsermanPullOutAnimationKey);
        SetCompletedSprites();
        
        AudioController.instance.PlaySound("fisherman_reward");
    }

    void SetRewardParticles()
    {
        switch(fishermanController.FishermanInfoReward.rewardInfo.rewardType)
        {
            case GlobalData.RewardsType.Coins:
                // Coins spawn one particle per 10 coins (250 gives 25) and other types one; each
                // passes ClaimReward as the completion callback, leaving the payout to it.
                ParticleManager.instance.SpawnBunchOfParticles(fishermanController.FishermanInfoReward.rewardInfo.rewardAmount / 10, "coins_particle_ui", null, Vector3.zero, false, true, 
                    ()=>{ fishermanController.ClaimReward(); });
                break;

            case GlobalData.RewardsType.Gems:
                ParticleManager.instance.SpawnBunchOfParticles(1, "gem_particle_ui", null, Vector3.zero, false, true, 
                    ()=>{ fishermanController.ClaimReward(); });
                
                break;

            case GlobalData.RewardsType.PuzzlePiece:
                ParticleManager.instance.SpawnBunchOfParticles(1, "puzzle_piece_particle_ui", null, Vector3.zero, false, true,
                    ()=>{ fishermanController.ClaimReward(); });
                break;

            case GlobalData.RewardsType.Collectible:
                ParticleManager.instance.SpawnBunchOfParticles(1, "toy_particle_ui", null, Vector3.zero, false, true,
                    ()=>{ fishermanController.ClaimReward(); });
                break;
        }

    }

    public void OnPullOutAnimationFinish()
    {
        if(!fishermanController.HasReachedMaxRewardsPerDay)
        {
            SetButtons(false, true, waitAnimationKey);
            comeBackText.SetActive(false);
            timerObject.SetActive(true);
        }
        else
        {
            SetButtons(false, false, waitAnimationKey);
            comeBackText.SetActive(true);
            timerObject.SetActive(false);
        }
    }

    void SetRewardSprites()
    {
        // Only coins and gems change the sprite; other types keep whatever rewardImage already
        // showed.
        switch(fishermanController.FishermanInfoReward.rewardInfo.rewardType)
        {
            case GlobalData.RewardsType.Coins:
                rewardImage.sprite = coinSprite;
                break;

            case GlobalData.RewardsType.Gems:
                rewardImage.sprite = gemSprite;
                break;
        }
    }

    public void AccelerateTimer()
    {
        if (!fishermanController.AccelerateTimer())
        {
            MenuController.instance.ShowScreen(MenuScreenId.InAppStoreUI);
        }
    }

    public void DuplicateReward()
    {
        // Doubles the pending amount and claims it right away, with coin particles sized to the
        // doubled amount and no claim callback.
        StopCoroutine("DuplicateCountDownCoroutine");
        fishermanController.DuplicateReward();
        ParticleManager.instance.SpawnBunchOfParticles(fishermanController.FishermanInfoReward.rewardInfo.rewardAmount / 10, "coins_particle_ui", null, Vector3.zero, false, true);
        fishermanController.ClaimReward();
    }

    void FishermanTimerUpdated(float time)
    {
        // TimeSpan.Hours drops whole days; 7265 s reads 02:01:05.
        TimeSpan timeSpan = TimeSpan.FromSeconds(time);
        fishermanRemainingTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
    }

    void FishermanTimerEnded()
    {
        // Before the first StartFishingAction this does nothing; afterwards it shows either the
        // come-back state or the claim button with the pulling animations.
        if (!SaveManager.Instance.LoadHasUsedFisherman())
            return;

        comeBackText.SetActive(false);

        if(fishermanController.HasReachedMaxRewardsPerDay)
        {
            SetButtons(false, false, waitAnimationKey);
            comeBackText.SetActive(true);
            timerObject.SetActive(false);
        }
        else
        {
            claimButton.SetActive(true);

            fishermanAnimator.Play(fishermanPullAnimationKey);
            uiAnimator.Play(tapAnimationKey);
        }
    }

    public void StartFishingAction()
    {
        // Marking the fisherman as used before OnRoomChanged makes the room show the running
        // countdown rather than the prompt; the animator is then rebound and unpaused.
        SaveManager.Instance.SaveHasUsedFisherman();
        startFishingFrame.SetActive(false);
        fishermanController.StartFishing();

        anchorObject.SetActive(false);

        OnRoomChanged();
        fishermanAnimator.speed = 1;
        fishermanAnimator.Rebind();
        fishermanAnimator.Play(fishermanStartFishingAnimationKey);
    }

    void OnRoomChanged()
    {
        comeBackText.SetActive(false);
        
        if(!SaveManager.Instance.LoadHasUsedFisherman())
        {
            startFishingFrame.SetActive(true);
            uiAnimator.Play(startFishingAnimationKey);
            
            // The fisherman stays frozen until StartFishingAction sets speed back to 1.
            fishermanAnimator.speed = 0;
        }
        else
        {
            startFishingFrame.SetActive(false);
            

            if(fishermanController.HasReachedMaxRewardsPerDay)
            {
                SetButtons(false, false, waitAnimationKey);
                comeBackText.SetActive(true);
                timerObject.SetActive(false);
            }
            else
            {   
                if(fishermanController.RemainingTime <= 0.0f)
                {
                    SetButtons(true, false, tapAnimationKey);
                    fishermanAnimator.Play(fishermanPullAnimationKey);
                }
                else
                {
                    SetButtons(false, true, waitAnimationKey);
                    fishermanAnimator.Play(fishermanIdleAnimationKey);
                }
            }
        }
    }

    void SetButtons(bool claimActive, bool remainigActive, string uiAnimation)
    {
        // Rebind resets the UI animator so the requested state plays from its start.
        uiAnimator.Rebind();
        claimButton.SetActive(claimActive);

        if(!string.IsNullOrEmpty(uiAnimation))
            uiAnimator.Play(uiAnimation);
    }
}
