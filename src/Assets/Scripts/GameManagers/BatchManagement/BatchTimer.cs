/*
 * Shows the countdown to the next batch and an ad-based accelerate button, driven by
 * BatchController events. Awake only waits for DataLoaded, and the other handlers are attached
 * once data exists. An empty batch plays the start animation and sets up the accelerate button and
 * tutorial hand. A batch arrival plays the out animation, and OnEndAnimationFinish then disables
 * the animator. Timer ticks rewrite the text, and each reduction plays a pulse and spawns a pooled
 * "-N" particle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BatchTimer : MonoBehaviour
{
    public GameObject timerHolder;
    public Text timerText;
    public GameObject accelerateButtonImage;
    public Button accelerateButton;
    public Animator batchAnimator;
    public Animator timerAnimator;
    public GameObject tutorialHand;
    public UIReminderIconController accelerateReminder;
    private const string endAnimationKey = "Out_BatchTimer";
    private const string reduceTimerAnimationKey = "OnClick_TimeFrame";
    private const string startAnimationKey = "Start_BatchTimer";
    /// <summary>
    /// Only DataLoaded is hooked here; the remaining BatchController handlers are attached in
    /// OnBatchDataLoaded, after the data exists.
    /// </summary>
    private void Awake()
    {
        Singleton<BatchController>.Instance.DataLoaded +=
            new BatchController.OnDataLoaded(OnBatchDataLoaded);
    }

    private void OnBatchDataLoaded()
    {
        Singleton<BatchController>.Instance.BatchArrived +=
            new BatchController.OnBatchArrived(OnBatchArrived);
        Singleton<BatchController>.Instance.BatchEmpty +=
            new BatchController.OnEmptyBatch(OnBatchEmpty);
        Singleton<BatchController>.Instance.BatchTimerUpdate +=
            new BatchController.OnBatchTimerUpdate(OnBatchTimerUpdated);
        Singleton<BatchController>.Instance.ReducedTimer +=
            new BatchController.OnReducedTimer(OnReducedTimer);
        // The animator stays off until a batch empties; OnBatchEmpty turns it back on.
        batchAnimator.enabled = false;
        // A batch that is already empty at load gets the start animation and button setup at once
        // instead of waiting for the next BatchEmpty event.
        if (Singleton<BatchController>.Instance.CurrentBatch.IsEmpty())
        {
            OnBatchEmpty();
        }
    }

    private void OnBatchArrived()
    {
        // The animator stays enabled after this until OnEndAnimationFinish turns it off.
        batchAnimator.Play(endAnimationKey);
    }

    private void OnBatchEmpty()
    {
        if (!this.timerHolder.activeInHierarchy)
        {
            this.timerHolder.SetActive(true);
        }
        // Re-enabling is needed because OnBatchDataLoaded and OnEndAnimationFinish leave the
        // animator disabled, and a disabled Animator plays nothing.
        this.batchAnimator.enabled = true;
        this.batchAnimator.Play(startAnimationKey);
        bool canAccelerateWithAds = Singleton<BatchController>.Instance.CanAccelerateBatchWithAds();
        if (canAccelerateWithAds)
        {
            // The hand shows until ShowAcceleratorPopUp has saved the tutorial flag; when ads
            // can't accelerate the batch, the hand keeps whatever state it had.
            if (!SaveManager.Instance.LoadAccelerateHandTutorial())
            {
                tutorialHand.SetActive(true);
            }
            else
            {
                tutorialHand.SetActive(false);
            }

            accelerateReminder.UpdateUI();
        }
        this.accelerateButtonImage.SetActive(canAccelerateWithAds);
        this.accelerateButton.interactable = canAccelerateWithAds;
    }

    private void OnBatchTimerUpdated(float batchTimer)
    {
        TimeSpan timeSpan = TimeSpan.FromSeconds(batchTimer);
        // From one hour upward the hours are shown: 3725 s gives 01:02:05, while 125 s gives
        // 02:05. Hours is only the hour part of the TimeSpan, so 90000 s shows 01:00:00.
        if (batchTimer >= 3600f)
        {
            this.timerText.text =
                $"{timeSpan.Hours:D2}:{timeSpan.Minutes:D2}:{timeSpan.Seconds:D2}";
        }
        else
        {
            this.timerText.text = $"{timeSpan.Minutes:D2}:{timeSpan.Seconds:D2}";
        }
    }

    public void OnEndAnimationFinish()
    {
        this.batchAnimator.enabled = false;
    }

    /// <summary>
    /// The particle text is the amount taken off, e.g. 5 gives "-5".
    /// </summary>
    private void OnReducedTimer(int seconds)
    {
        this.timerAnimator.Play(reduceTimerAnimationKey);
        this.SpawnParticle("-" + seconds);
    }

    public void ShowAcceleratorPopUp()
    {
        // The first opening saves the tutorial flag and hides the hand, so later empty batches no
        // longer show it.
        if (!SaveManager.Instance.LoadAccelerateHandTutorial())
        {
            SaveManager.Instance.SaveAccelerateHandTutorial(true);
            tutorialHand.SetActive(false);
        }
        MenuController.instance.ShowScreen(MenuScreenId.AcceleratorUI);
    }

    private void SpawnParticle(string particleText)
    {
        // Random point within one unit of this object; the Vector3 sum is narrowed to Vector2,
        // which drops z.
        Vector2 spawnPos = UnityEngine.Random.insideUnitSphere + transform.position;
        // Shares the "ReduceTimeParticle" pool with ReduceBatchTimer; the spawned object needs a
        // PinguCoinParticle among its children for SetText to be reached.
        GameObject particleObject =
            Singleton<PoolManager>.Instance.Pools["ReduceTimeParticle"].Spawn(
                spawnPos, Quaternion.identity);
        particleObject.GetComponentInChildren<PinguCoinParticle>().SetText(particleText);
    }
}
