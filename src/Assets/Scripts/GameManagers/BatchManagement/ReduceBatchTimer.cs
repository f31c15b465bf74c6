/*
 * Drives a tap button that shortens the wait for the next batch. BatchController events show it
 * when the batch empties and hide it when a batch arrives, leaving the camera room it belongs to
 * hides it, open menu screens hide it, and subscription updates switch its sprites. Each accepted
 * tap takes one second, or the subscription's AccelerateTapperMultiplier, off the batch timer and
 * spawns a "-N" particle. A tap counter loaded from the save file shows the hand tutorial until
 * maxTutorialTaps taps have been counted and stored.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ReduceBatchTimer : MonoBehaviour
{
    public GameObject reduceBatchTimerButton;
    public Animator reduceTimerAnimator;
    public GameObject handTutorial;

    /// <summary>
    /// Taps needed before the hand tutorial stops showing; reaching it saves the count.
    /// </summary>
    public int maxTutorialTaps = 3;

    public GlobalData.CameraRoomsIndex cameraRoomItBelongs;
    public Image myButtonImage;
    public Image secondaryButtonImage;
    public Sprite normalSpriteButton;
    public Sprite premiumSpritebutton;

    private const string endAnimationKey = "Out_Accelerate";
    private const string reduceTimerAnimationKey = "OnClick";
    private const string startAnimationKey = "Start_Accelerate";

    /// <summary>
    /// Gate for ReduceTimer: set by OnBatchEmpty and cleared by OnBatchArrived, which also runs
    /// when the camera leaves this room.
    /// </summary>
    private bool canReduceTimer;

    /// <summary>
    /// Tutorial tap count loaded in Awake; it stops increasing at maxTutorialTaps.
    /// </summary>
    private int timesTapped = 0;

    /// <summary>
    /// Seconds removed by the latest tap, kept as a field so SpawnParticle can show it.
    /// </summary>
    private int reduceSeconds = 1;

    private void Awake()
    {
        this.timesTapped = SaveManager.Instance.LoadAccelerateTapTutorial();
        Singleton<BatchController>.Instance.DataLoaded +=
            new BatchController.OnDataLoaded(OnBatchControllerDataLoaded);
        Singleton<SubscriptionsController>.Instance.OnSubscriptionUpdateData +=UpdateUI;
    }

    private void Start()
    {
        CameraMovement.Instance.RoomChanged +=
            new CameraMovement.OnRoomChanged(OnRoomChange);
        MenuSystem.OnShowedScreen += OnShowedScreen;
        MenuSystem.OnGoBack += OnGoBackScreen;
    }

    private void OnDestroy()
    {
        MenuSystem.OnShowedScreen -= OnShowedScreen;
        MenuSystem.OnGoBack -= OnGoBackScreen;
    }

    private void UpdateUI()
    {
        // Both images use the premium sprite only while the subscription controller is initialized
        // and reports an active subscription.
        if (Singleton<SubscriptionsController>.Instance.Initialized &&
            Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
        {
            myButtonImage.sprite = premiumSpritebutton;
            secondaryButtonImage.sprite = premiumSpritebutton;
        }
        else
        {
            myButtonImage.sprite = normalSpriteButton;
            secondaryButtonImage.sprite = normalSpriteButton;
        }
    }

    private void OnBatchControllerDataLoaded()
    {
        Singleton<BatchController>.Instance.BatchArrived +=
            new BatchController.OnBatchArrived(OnBatchArrived);
        Singleton<BatchController>.Instance.BatchEmpty +=
            new BatchController.OnEmptyBatch(OnBatchEmpty);

        // Syncs the button with the batch as it is now instead of waiting for the next
        // BatchArrived or BatchEmpty.
        if (Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
        {
            OnBatchEmpty();
        }
        else
        {
            OnBatchArrived();
        }
    }

    private void OnRoomChange(int roomIndex)
    {
        // Leaving this button's room reuses the batch-arrived path: out animation, taps blocked,
        // hand hidden.
        if (roomIndex != (int)this.cameraRoomItBelongs)
        {
            this.OnBatchArrived();
            return;
        }

        // Entering the room shows the button only when the batch is empty; otherwise the state set
        // on leaving stays.
        if (Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
        {
            OnBatchEmpty();
        }
    }

    private void OnBatchArrived()
    {
        this.reduceTimerAnimator.Play(endAnimationKey);
        this.canReduceTimer = false;
        handTutorial.SetActive(false);
    }

    private void OnBatchEmpty()
    {
        if (!this.reduceBatchTimerButton.activeInHierarchy)
        {
            this.reduceBatchTimerButton.SetActive(true);
        }
        this.reduceTimerAnimator.enabled = true;
        // Rebind resets the animator so the start animation plays from its default state after
        // OnEndAnimationFinished disabled it.
        this.reduceTimerAnimator.Rebind();
        this.reduceTimerAnimator.Play(startAnimationKey);
        this.canReduceTimer = true;
        if (this.timesTapped < maxTutorialTaps)
        {
            handTutorial.SetActive(true);
        }
        else
        {
            handTutorial.SetActive(false);
        }
    }

    public void ReduceTimer()
    {
        if (!this.canReduceTimer) return;

        // Reset on every tap, so a lapsed subscription falls back to one second; only an
        // initialized, active subscription uses its multiplier.
        reduceSeconds = 1;
        if (Singleton<SubscriptionsController>.Instance.Initialized &&
            Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
        {
            reduceSeconds = Singleton<SubscriptionsController>.Instance.mySubscriptionData
                .AccelerateTapperMultiplier;
        }
        // The particle reads reduceSeconds, so it shows this tap's amount, e.g. "-1" without a
        // subscription.
        this.SpawnParticle();
        this.reduceTimerAnimator.Play(reduceTimerAnimationKey);
        Singleton<BatchController>.Instance.ReduceBatchTimer(reduceSeconds);
        // With maxTutorialTaps at 3, the first two taps only count in memory; the third saves 3
        // and hides the hand, and a later Awake loading 3 keeps the hand off. Taps below the limit
        // are not saved, so a restart counts again from the stored value.
        if (this.timesTapped < maxTutorialTaps)
        {
            this.timesTapped++;
            if (this.timesTapped >= maxTutorialTaps)
            {
                SaveManager.Instance.SaveAccelerateTapTutorial(this.timesTapped);
                handTutorial.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides the button once the out animation is over and stops the animator until the next
    /// OnBatchEmpty.
    /// </summary>
    public void OnEndAnimationFinished()
    {
        this.reduceTimerAnimator.enabled = false;
        this.reduceBatchTimerButton.SetActive(false);
    }

    private void SpawnParticle()
    {
        Vector2 spawnPos = UnityEngine.Random.insideUnitSphere + reduceBatchTimerButton.transform.position;

        GameObject particleObject =
            Singleton<PoolManager>.Instance.Pools["ReduceTimeParticle"].Spawn(
                spawnPos, Quaternion.identity);
        particleObject.GetComponentInChildren<PinguCoinParticle>()
            .SetText("-" + this.reduceSeconds);
    }

    private void OnShowedScreen()
    {
        // Any open menu screen hides the button.
        if (MenuController.instance.CurrentScreen != null)
        {
            reduceBatchTimerButton.SetActive(false);
        }
    }

    private void OnGoBackScreen()
    {
        // Back in the game view with no screen open and an empty batch, only the object is
        // reactivated; the start animation is not replayed and canReduceTimer keeps its value.
        if (MenuController.instance.CurrentScreen == null &&
            Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
        {
            reduceBatchTimerButton.SetActive(true);
        }
    }
}
