/*
 * Runs a popup that offers to speed up the current batch timer, either by watching an ad or by
 * spending gems. Show fills in the price, the remaining time and the remaining ad count from
 * BatchController. It tints a button's text red when that option can't be used, and it caches the
 * ad decision in canAccelerateWithAds for TryToAccelerateWithAd. Start subscribes
 * OnBatchTimeUpdated to the batch timer, which keeps the countdown current and closes the popup
 * when the timer runs out while it is on screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AcceleratorPopUp : MenuScreen {
    public Text priceText;
    public Text remainingTimeText;
    public Text remainingAdsCounter;
    public Button adButton;
    public Button gemButton;
    public Color normalTextColor;
    public Sprite normalAdButton;
    public Sprite normalGemButton;

    private TimeSpan timeSpan;
    /// <summary>
    /// Set only in Show, so a change in ad availability after the popup opens is not seen until the
    /// next Show.
    /// </summary>
    private bool canAccelerateWithAds;

    // Use this for initialization
    void Start () {
		// Subscribed once and active even while the popup is hidden, which is why the handler
		// checks CurrentScreen before closing.
		BatchController.Instance.BatchTimerUpdate += OnBatchTimeUpdated;
    }

    void OnBatchDataLoaded() {
        
    }

    void OnBatchTimeUpdated(float batchTimer) {
		if (batchTimer <= 0f) {
			// Closes only when this popup is on top, so a timer ending in the background does not
			// make GoBack pop some other screen.
			if (MenuController.instance.CurrentScreen == this) CloseAcceleratorPopUp();
			return;
		}
		timeSpan = System.TimeSpan.FromSeconds(batchTimer);
        // Hours are shown only from 3600 seconds up. For example, 3725 s gives "01:02:05" and 725
        // s gives "12:05".
        if (batchTimer >= 3600) {
			remainingTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}
		else {
            remainingTimeText.text = string.Format("{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);
		}
    }

    public override void Show(float animationTime, TransitionAnimation animationType = TransitionAnimation.ScaleChange) {
        base.Show(animationTime, animationType);
        priceText.text = BatchController.Instance.GetAccelerationCost().ToString();
        timeSpan = System.TimeSpan.FromSeconds(BatchController.Instance.CurrentSpawnTime);
        if (BatchController.Instance.CurrentSpawnTime >= 3600) {
			remainingTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}
		else {
            remainingTimeText.text = string.Format("{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);
		}
        int remainingAds = BatchController.Instance.CurrentBatch.currentAdsToAccelerate;
        // A negative count is clamped to 0, so the counter never shows a minus sign and the ad
        // option is treated as unavailable.
        if (remainingAds < 0) {
            remainingAds = 0;
        }
        remainingAdsCounter.text = remainingAds.ToString();
        // Both branches set the same sprite, so only the text colour and the cached flag tell the
        // two states apart.
        if (BatchController.Instance.CanAccelerateBatchWithAds() && remainingAds > 0) {
            adButton.image.sprite = normalAdButton;
            canAccelerateWithAds = true;
            adButton.GetComponentInChildren<Text>().color = normalTextColor;
        }
        else {
            adButton.image.sprite = normalAdButton;
            canAccelerateWithAds = false;
            adButton.GetComponentInChildren<Text>().color = Color.red;
        }

        // The gem button stays clickable either way; AccelerateBatchWithGems checks the gem
        // balance again when it is pressed.
        if (CurrencyManager.Instance.HasEnoughGems(BatchController.Instance.GetAccelerationCost())) {
            gemButton.image.sprite = normalGemButton;
            gemButton.GetComponentInChildren<Text>().color = normalTextColor;
        }
        else {
            gemButton.GetComponentInChildren<Text>().color = Color.red;
            gemButton.image.sprite = normalGemButton;
        }

		// Checked after the UI is filled, so a batch that is already ready makes the popup go
		// straight back.
		if (BatchController.Instance.CurrentSpawnTime <= 0f) {
			//close pop up
			CloseAcceleratorPopUp();
		}

    }

    public void CloseAcceleratorPopUp() {
        MenuController.instance.GoBack(0.30f);
    }

    public void AccelerateBatchWithGems() {
        // Does nothing when LoadHasAccelerateMotorScooter returns true. Otherwise, too few gems
        // opens the in-app store instead of accelerating.
        if (!SaveManager.Instance.LoadHasAccelerateMotorScooter()) {
            if (CurrencyManager.Instance.HasEnoughGems(BatchController.Instance.GetAccelerationCost())) {
                BatchController.Instance.AccelerateWithDiamonds();
                MenuController.instance.GoBack(0.30f);
            }
            else {
                MenuController.instance.ShowScreen(MenuScreenId.InAppStoreUI, 0.30f);
            }
        }
    }

    public void TryToAccelerateWithAd() {
        if (canAccelerateWithAds) {
			AdsController.Instance.AccelerateBatchAd();
        }
        else {
            // When ads can't be used, only the error sound plays.
            AudioController.instance.PlaySound("error_boton");
        }
    }
    public override MenuScreenId ScreenId {
        get {
            return MenuScreenId.AcceleratorUI;
        }
    }

}
