using Lean.Touch;
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// A drop target that deletes objects through a confirmation popup, and a tap target that toggles a
/// tooltip. TryMerge hands the dropped object to the popup, shows the popup, plays a sound and
/// restores the normal sprite once the popup hides. The bin's sprite stays highlighted while the
/// popup is open or the tooltip is shown, because both the tooltip callbacks and SetTargeted(false)
/// check that state.
/// </summary>
public class RecycleBin : LeanSelectableBehaviour, ITargetableByMergeObject
{
    public Sprite defaultSprite;
    public Sprite targetedSprite;
    public SpriteRenderer spriteRenderer;
    public TrashcanPopup confirmDeletePopup;

    public LeanSelectable myLeanSelectable;
    public ToolTip myToolTip;

    /// <summary>
    /// Un-targeting keeps the highlight while the confirmation popup is open, so the bin stays
    /// marked after the drag ends.
    /// </summary>
    public void SetTargeted(bool isTargeted)
    {
        if (isTargeted)
            spriteRenderer.sprite = targetedSprite;
        else
        {
            if (confirmDeletePopup.IsCanvasActive && confirmDeletePopup.gameObject.activeSelf)
            {
                spriteRenderer.sprite = targetedSprite;
            }
            else
            {
                spriteRenderer.sprite = defaultSprite;
            }
        }
    }

    public void TryMerge(MergeableObject mergeActor)
    {
        Recycle(mergeActor);
        AudioController.instance.PlaySound("trashcan");
    }

    private void Recycle(MergeableObject mergeActor)
    {
        confirmDeletePopup.SetData(mergeActor);
        var menu = MenuController.instance.ShowScreen(confirmDeletePopup, 0.3f);
        // The handler removes itself and re-runs SetTargeted(false), which resets the sprite once
        // the popup is no longer active.
        menu.OnFinishHideAnimation += OnHideTrashcanConfirmation;
    }

    private void OnHideTrashcanConfirmation()
    {
        confirmDeletePopup.OnFinishHideAnimation -= OnHideTrashcanConfirmation;
        SetTargeted(false);
    }

    /// <summary>
    /// Input is ignored while the tooltip animates. A tap shows a hidden tooltip or deselects,
    /// which hides it through OnDeselect. A drag just deselects.
    /// </summary>
    protected override void OnSelectUp(LeanFinger finger)
    {
        if (myToolTip.IsAnimating)
            return;
        
        if (finger.Tap)
        {
            if (!myToolTip.IsShowing)
            {
                myToolTip.ShowToolTip(0.1f);
            }
            else
            {
                myLeanSelectable.Deselect();
            }
        }
        else
        {
            myLeanSelectable.Deselect();
        }
    }

    protected override void OnDeselect()
    {
        if (myToolTip.IsAnimating)
            return;
        
        myToolTip.HideToolTip(0.1f);
    }
    
    /// <summary>
    /// Subscribed in Awake so tooltip visibility drives the highlight before any input arrives.
    /// </summary>
    private void Awake()
    {
        myToolTip.OnShowTooltip += OnShowTooltip;
        myToolTip.OnHideTooltip += OnHideTooltip;
    }
    
    private void OnShowTooltip()
    {
        SetTargeted(true);
    }

    private void OnHideTooltip()
    {
        SetTargeted(false);
    }

    /// <summary>
    /// Always accepts drops, whatever object is dragged.
    /// </summary>
    public bool IsTargetable => true;

    GameObject ITargetableByMergeObject.gameObject => base.gameObject;
}
