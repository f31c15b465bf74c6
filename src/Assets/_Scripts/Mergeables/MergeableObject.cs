/*
 * A draggable board piece that follows the finger, picks a drop target under it and returns to its
 * slot when released. While its LeanSelectable is selected, Update offsets it from its slot by the
 * finger's screen drag distance. FixedUpdate raycasts under the finger to keep one
 * ITargetableByMergeObject in targetAction and highlight it. On release, OnSelectUp clears that
 * highlight, passes this object to the target's TryMerge and deselects. When not selected, it
 * eases back to its slot's BasePosition, or to basePositionHandler once SetBasePosition has
 * detached it from any slot.
 */
using Lean.Touch;
using UnityEngine;

[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(LeanSelectable))]
public abstract class MergeableObject : LeanSelectableBehaviour, ITargetableByMergeObject
{
    /// <summary>
    /// SmoothDamp times, roughly the seconds needed to reach the target. Following the finger is
    /// set tighter than returning to the slot.
    /// </summary>
    [SerializeField] private float followFingerSmoothTime = 0.06f;
    [SerializeField] private float followBaseSmoothTime = 0.1f;
    [SerializeField] protected LeanSelectable myLeanSelectable;
    /// <summary>
    /// Shared by both SmoothDamp calls. It is reset on select and deselect so speed from one mode
    /// does not carry into the other.
    /// </summary>
    private Vector3 followVelocity;

    /// <summary>
    /// Stops smoothing once the object is within this world distance of its target.
    /// </summary>
    private float baseMinDistanceToFollow = 0.001f;

    /// <summary>
    /// MergeableBase.SetTargeted reads this to avoid highlighting a dragged object. OnSelectUp
    /// reads it to decide whether to deselect.
    /// </summary>
    public bool isSelected;
    protected LeanFinger fingerSelection;

    /// <summary>
    /// The anchor followed only while baseReference is null, as during a merge.
    /// </summary>
    public Transform basePositionHandler;

    public MergeableBase baseReference;

    [SerializeField] protected Collider2D collider2d;
    [SerializeField] protected Rigidbody2D rigidbody2d;
    [SerializeField] protected LayerMask mergeLayermask;
    [SerializeField] protected Animator animator;
    [SerializeField] protected SpriteRenderer spriteRenderer;

    /// <summary>
    /// The single target currently under the finger, if any. Every path that drops it first clears
    /// its highlight.
    /// </summary>
    protected ITargetableByMergeObject targetAction;

    /// <summary>
    /// Clearing baseReference is what makes FollowBase switch to the given anchor.
    /// </summary>
    public virtual void SetBasePosition(Transform positionHandler)
    {
        baseReference = null;
        basePositionHandler = positionHandler;
    }

    public abstract void SetTargeted(bool isTargeted);

    public void EnableSelection(bool enabled)
    {
        collider2d.enabled = enabled;
    }

    protected override void OnSelect(LeanFinger finger)
    {
        fingerSelection = finger;
        followVelocity = Vector3.zero;
        SetSelected(true);
    }

    /// <summary>
    /// The highlight is cleared before the drop so the target is not left tinted. Nulling the
    /// target afterwards means a later release does nothing.
    /// </summary>
    protected override void OnSelectUp(LeanFinger finger)
    {
        if (targetAction != null)
        {
            targetAction.SetTargeted(false);
            targetAction.TryMerge(this);

            targetAction = null;
        }

        if (isSelected)
        {
            myLeanSelectable.Deselect();
        }
    }

    protected override void OnDeselect()
    {
        fingerSelection = null;
        followVelocity = Vector3.zero;
        SetSelected(false);
    }
    
    protected abstract void SetSelected(bool isSelected);

    /// <summary>
    /// A non-draggable object is not moved at all, not even back to its slot.
    /// </summary>
    protected virtual void Update()
    {
        if (!IsDraggable)
            return;
        
        if (Selectable.IsSelected)
        {
            // Measured from the press point, not the last frame. For example, a finger 50 px right
            // of where it touched down puts the object 50 px right of its slot on screen.
            Vector2 draggScreenDistance = fingerSelection.ScreenPosition - fingerSelection.StartScreenPosition;

            FollowFinger(draggScreenDistance);
        }
        else
        {
            FollowBase();
        }
    }

    /// <summary>
    /// Target detection runs on the physics step, and only during a drag.
    /// </summary>
    protected virtual void FixedUpdate()
    {
        if (Selectable.IsSelected && IsDraggable)
        {
            DetectMergeableAround();
        }
    }

    protected virtual void DetectMergeableAround()
    {
        // A zero direction makes the raycast a point test: it only hits colliders on
        // mergeLayermask under the finger.
        var hit = Physics2D.Raycast(fingerSelection.GetWorldPosition(0), Vector2.zero, Mathf.Infinity, mergeLayermask);
        
        if (hit.collider == null)
        {
            if (targetAction != null)
            {
                targetAction.SetTargeted(false);
                targetAction = null;
            }
            return;
        }
        
        var collision = hit.collider.GetComponent<ITargetableByMergeObject>();

        if (collision == null || !collision.IsTargetable)
        {
            if (targetAction != null)
            {
                targetAction.SetTargeted(false);
                targetAction = null;
            }
            return;
        }

        // Hovering the object's own slot clears the target, so dropping it back there does not
        // call TryMerge.
        if (baseReference != null && baseReference.gameObject.GetInstanceID() == collision.gameObject.GetInstanceID())
        {
            if (targetAction != null)
            {
                targetAction.SetTargeted(false);
                targetAction = null;
            }
            return;
        }

        if (targetAction == null)
        {
            targetAction = collision;

            // A non-premium source highlights any new target.
            if (!baseReference.SaveData.isPremium)
            {
                targetAction.SetTargeted(true);
            }
            else
            {
                if (Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
                {
                    targetAction.SetTargeted(true);
                }
                else
                {
                    // A premium source without an active subscription highlights only an empty
                    // target or one whose saved order matches, which is a merge partner. A target
                    // that fails this test is kept unhighlighted, so a release still calls its
                    // TryMerge.
                    PinguBase premiumBaseToCompare = (PinguBase)targetAction;
                    if (!premiumBaseToCompare.SaveData.hasMergeable || 
                        premiumBaseToCompare.SaveData.mergeableOrder == baseReference.SaveData.mergeableOrder)
                    {
                        targetAction.SetTargeted(true);
                        return;
                    }
                    targetAction.SetTargeted(false);
                }
            }
        }
        else
        {
            // When moving to a different target, the new one is highlighted without the premium
            // check above.
            if (targetAction.gameObject.GetInstanceID() != collision.gameObject.GetInstanceID())
            {
                targetAction.SetTargeted(false);
                
                targetAction = collision;
                targetAction.SetTargeted(true);
            }
        }
    }

    /// <summary>
    /// The slot is converted to screen space, shifted by the drag, and converted back. This keeps
    /// the object anchored to its slot rather than jumping to the finger.
    /// </summary>
    protected virtual void FollowFinger(Vector2 draggScreenDistance)
    {
        var cmaera = LeanTouch.GetCamera();
        if (cmaera != null)
        {
            var newScreenPosition = cmaera.WorldToScreenPoint(baseReference.BasePosition);
            newScreenPosition += (Vector3)draggScreenDistance;
            var followPosition = cmaera.ScreenToWorldPoint(newScreenPosition);
        
            transform.position = Vector3.SmoothDamp(transform.position, followPosition, 
                ref followVelocity, followFingerSmoothTime);
        }
    }

    /// <summary>
    /// The slot wins over the anchor. With neither set, the object stays where it is.
    /// </summary>
    protected virtual void FollowBase()
    {
        if (baseReference != null)
        {
            if (Vector3.Distance(transform.position, baseReference.BasePosition) > baseMinDistanceToFollow)
            {
                transform.position = Vector3.SmoothDamp(transform.position, baseReference.BasePosition,
                                                        ref followVelocity, followBaseSmoothTime);
            }
        }
        else if (basePositionHandler != null)
        {
            if (Vector3.Distance(transform.position, basePositionHandler.transform.position) > baseMinDistanceToFollow)
            {
                transform.position = Vector3.SmoothDamp(transform.position, basePositionHandler.transform.position,
                                                    ref followVelocity, followBaseSmoothTime);
            }
        }
    }

    /// <summary>
    /// Selection is disabled first so the object cannot be grabbed mid-animation. Nothing in the
    /// shown code turns it back on.
    /// </summary>
    public void AnimateMerge()
    {
        EnableSelection(false);
        animator.SetTrigger(GlobalData.AnimatorParameters.GetId("merge"));
    }

    public void AnimateSwitchPosition()
    {
        EnableSelection(false);
        animator.SetTrigger(GlobalData.AnimatorParameters.GetId("switch"));
    }

    public abstract bool IsTargetable { get; }
    public abstract bool IsDraggable { get; }

    public abstract bool CanMerge(MergeableObject other);
    
    public abstract void TryMerge(MergeableObject mergeActor);

    public abstract void Despawn(DespawnType despawnType);
    
    public abstract int Id { get; }
    public abstract int Order { get; }
    public abstract int BuyPrice { get; }
    public abstract int SalePrice { get; }
    public abstract int EntryPayment { get; }
    public abstract MergeableType MergeableType { get; }

    GameObject ITargetableByMergeObject.gameObject => base.gameObject;
}
