/*
 * Drives one pooled floating button. It shows a numeric badge or "!!!", forwards clicks to a
 * callback and removes itself through a "despawn" animator trigger. Every frame while visible,
 * Update polls the ReminderNotificationController flag that matches its id. When that flag turns
 * false, the button starts the same despawn path a click uses. OnFinishDisappear then drops the
 * entry from FloatingUIController's shared dictionary and returns the object to the pool named by
 * pool_key.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FloatingUIButton : MonoBehaviour
{
    /// <summary>
    /// Set while the despawn trigger is pending. It stops Update from firing the trigger again on
    /// every later frame.
    /// </summary>
    private bool dissappearing;
    public FloatingButtonId myId;
    public string pool_key;
    [SerializeField] Animator myAnimator;
    [SerializeField] Text boxText;

    System.Action<FloatingButtonId> myCallback;

    public void Init(FloatingButtonId id, System.Action<FloatingButtonId> callback)
    {
        // The prefab's serialized id is expected to match the requested one. A mismatch is only
        // logged, and the requested id still wins.
        if(myId != id) 
        {
            Debug.LogError("Please, config prefab, id prefab does not match with setted id");
        }
        myId = id;
        myCallback = callback;
    }

    public void SetCounter(int counter)
    {
        if (boxText == null) return;

        // A positive count, for example 3, shows "3" and enables the text. Zero or a negative
        // count, such as the -1 notification handlers pass, shows "!!!" and leaves the enabled
        // state as it is.
        if (counter > 0)
        {
            boxText.text = counter + "";
            boxText.enabled = true;
        }
        else
        {
            boxText.text = "!!!";
        }
    }

    public void OnClickButton()
    {
        // The callback runs before the despawn starts, so a handler can change rooms or screens
        // while the button animates out.
        myCallback?.Invoke(myId);
        AnimateDisappear();
    }

    public void AnimateDisappear()
    {
        dissappearing = true;
        myAnimator.SetTrigger("despawn");
    }

    /// <summary>
    /// Remove is a no-op if RemoveFloatingButton already dropped this id. Clearing the flag lets a
    /// pooled instance resume polling once it is spawned again.
    /// </summary>
    public void OnFinishDisappear()
    {
        FloatingUIController.Instance.ActivedUIButtons.Remove(myId);
        Singleton<PoolManager>.Instance.GetPrefabPool(pool_key).Despawn(gameObject);
        dissappearing = false;
    }

    private void Update()
    {
        if (!dissappearing)
        {
            bool canStillShow = true;
            // Ids with no case here keep canStillShow true, so only their handlers can remove
            // them.
            switch (myId)
            {
                case FloatingButtonId.BatchNotification:
                    canStillShow = ReminderNotificationController.Instance.CanShowBatchArrivedNotification;
                    break;
                case FloatingButtonId.FishermanNotification:
                    canStillShow = ReminderNotificationController.Instance.CanShowFishermanHookedNotification;
                    break;
                case FloatingButtonId.RouletteNotification:
                    canStillShow = ReminderNotificationController.Instance.CanUseFreeRoulette;
                    break;
                case FloatingButtonId.PendingPuzzlesCounter:
                    canStillShow = ReminderNotificationController.Instance.CanShowPuzzleNotification;
                    break;
                case FloatingButtonId.PendingToysCounter:
                    canStillShow = ReminderNotificationController.Instance.CanShowToyPendingNotification;
                    break;
                case FloatingButtonId.PendingMissionsCounter:
                    canStillShow = ReminderNotificationController.Instance.CanShowMissionPendingNotification;
                    break;
            }

            if (!canStillShow)
            {
                AnimateDisappear();
            }
        }
    }
}
