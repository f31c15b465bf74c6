/*
 * Keeps a registry of floating buttons, at most one per FloatingButtonId. It spawns each button
 * from a pool keyed by the caller's string and parents it to the left or right column. Handlers
 * call IsFloatingButtonActived before choosing between GetFloatingButtonById and
 * CreateFloatingButton. Each button removes its own entry when its despawn animation finishes.
 */
using System.Collections.Generic;
using UnityEngine;

public class FloatingUIController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so scripts reaching it must run after this component has woken.
    /// </summary>
    public static FloatingUIController Instance;

    [SerializeField] Transform leftFloatingContent;
    [SerializeField] Transform rightFloatingContent;
    public Transform RightFloatingContent { get { return rightFloatingContent; } }

    Dictionary<FloatingButtonId, FloatingUIButton> _activedUIButtons;
    /// <summary>
    /// Created lazily, so a button can register or remove itself even before anything else has
    /// touched the registry.
    /// </summary>
    public Dictionary<FloatingButtonId, FloatingUIButton> ActivedUIButtons
    {
        get
        {
            if (_activedUIButtons == null)
            {
                _activedUIButtons = new Dictionary<FloatingButtonId, FloatingUIButton>();
            }

            return _activedUIButtons;
        }
    }

    private void Awake()
    {
        Instance = this;
    }
    public FloatingUIButton CreateFloatingButton(FloatingButtonId buttonId, string poolkey, System.Action<FloatingButtonId> onClickCallback = null)
    {
        // A duplicate id is logged and returns null. Callers that chain SetCounter must check
        // IsFloatingButtonActived first.
        if(ActivedUIButtons.ContainsKey(buttonId))
        {
            Debug.LogError("Create Button with id: " + buttonId + ", is already showed in floating ui");
            return null;
        }

        var spawnedButtonGO = Singleton<PoolManager>.Instance.GetPrefabPool(poolkey).Spawn();
        // Notification ids go to the left column and counter ids to the right. Any other id keeps
        // whatever parent the pool gave it.
        switch (buttonId)
        {
            case FloatingButtonId.RouletteNotification:
            case FloatingButtonId.FishermanNotification:
            case FloatingButtonId.BatchNotification:
                spawnedButtonGO.transform.SetParent(leftFloatingContent);
                break;
            case FloatingButtonId.PendingToysCounter:
            case FloatingButtonId.PendingPuzzlesCounter:
            case FloatingButtonId.PendingMissionsCounter:
                spawnedButtonGO.transform.SetParent(rightFloatingContent);
                break;
        }

        // The pooled prefab must carry a FloatingUIButton. Otherwise Init throws on a null
        // reference.
        var buttonUI = spawnedButtonGO.GetComponent<FloatingUIButton>();
        buttonUI.Init(buttonId, onClickCallback);

        ActivedUIButtons.Add(buttonId, buttonUI);

        return buttonUI;
    }

    public void RemoveFloatingButton(FloatingButtonId buttonId)
    {
        if(ActivedUIButtons.ContainsKey(buttonId))
        {
            // The entry is removed right away rather than when the animation ends. The same id can
            // therefore be created again while the old button is still animating out.
            ActivedUIButtons[buttonId].AnimateDisappear();

            ActivedUIButtons.Remove(buttonId);
        }
        else
        {
            Debug.LogError("Remove button with id: " + buttonId + ", but is not showed in floating ui");
        }
    }

    public bool IsFloatingButtonActived(FloatingButtonId buttonId)
    {
        return ActivedUIButtons.ContainsKey(buttonId);
    }

    public FloatingUIButton GetFloatingButtonById(FloatingButtonId buttonId)
    {
        // Throws KeyNotFoundException if the id is not registered.
        return ActivedUIButtons[buttonId];
    }

}
