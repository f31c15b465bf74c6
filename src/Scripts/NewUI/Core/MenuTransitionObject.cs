/*
 * Base behaviour for a menu screen that animates in and out on its own transform. Show enables the
 * object and canvas, then scales up or slides up from below. Hide scales down or slides down, then
 * disables the canvas. Completion handlers infer whether a show or a hide just finished from the
 * final scale or position, then fire the matching virtual hook and event. Subclasses supply
 * ScreenId and may override the Handle hooks.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(CanvasGroup))]
public class MenuScreen : MonoBehaviour
{
    public enum TransitionAnimation
    {
        None,
        ScaleChange,
        FromBottomPosition
    }

    public delegate void MenuScreenEvent();

    /// <summary>
    /// Falls back to a Canvas on the same GameObject when nothing is assigned.
    /// </summary>
    [SerializeField] Canvas _targetCanvas;
    public TransitionAnimation entryAnimation;
    public Canvas TargetCanvas
    {
        get
        {
            if (_targetCanvas == null)
            {
                _targetCanvas = gameObject.GetComponent<Canvas>();
            }
            return _targetCanvas;
        }
    }
    
    CanvasGroup canvasGroup;
    /// <summary>
    /// Used by MenuSystem.ExitAll to skip screens that are already hidden.
    /// </summary>
    public bool IsCanvasActive { get { return TargetCanvas.enabled; } }

    public CanvasGroup CanvasGroup { get { return canvasGroup; } }

    Vector3 showingLocalPosition;

    public event MenuScreenEvent OnFinishShowAnimation;
    public event MenuScreenEvent OnFinishHideAnimation;
    public event MenuScreenEvent OnStartShowAnimation;

    protected virtual void Awake()
    {
        canvasGroup = GetComponent<CanvasGroup>();
        canvasGroup.alpha = 1;
        // Starting at zero scale keeps each screen invisible until its first Show.
        canvasGroup.transform.localScale = Vector3.zero;

        // The position captured here is the resting spot that slide animations start from and
        // return to.
        showingLocalPosition = canvasGroup.transform.localPosition;
    }

    public virtual void Show(float animationTime, TransitionAnimation animationType)
    {
        if(!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        TargetCanvas.enabled = true;

        // The tweens target the CanvasGroup's transform, which is this same transform. Killing
        // without completion stops a half-run show or hide so the new animation starts from the
        // current state.
        DOTween.Kill(transform, false);

        if (OnStartShowAnimation != null) OnStartShowAnimation();

        ShowAnimation(animationTime, animationType);

        // Input is enabled at the start of the show animation. Hide disables it straight away.
        canvasGroup.interactable = true;
    }
    public virtual void Hide(float animationTime, TransitionAnimation animationType)
    {
        DOTween.Kill(transform, false);
        
        HideAnimation(animationTime, animationType);

        canvasGroup.interactable = false;
    }

    void ShowAnimation(float animationTime, TransitionAnimation animationType)
    {
        HandleStartShowAnimation();
        // Stored so that GoBack and ExitAll later hide this screen with the same style it entered
        // with.
        entryAnimation = animationType;
        switch (animationType)
        {
            case TransitionAnimation.ScaleChange:
                AnimateScale(animationTime);
                break;
            case TransitionAnimation.FromBottomPosition:
                AnimatePositionFromBottom(animationTime);
                break;
            // None leaves scale and position untouched and fires no finish-show event.
            case TransitionAnimation.None:
                break;
            default:
                break;
        }
    }
    void HideAnimation(float animationTime, TransitionAnimation animationType)
    {
        HandleStartHideAnimation();
        switch (animationType)
        {
            case TransitionAnimation.ScaleChange:
                AnimateScale(animationTime, false);
                break;
            case TransitionAnimation.FromBottomPosition:
                AnimatePositionFromBottom(animationTime, false);
                break;
            // With no animation, the hide finishes at once: the canvas is disabled and the finish
            // hooks fire synchronously.
            case TransitionAnimation.None:
                TargetCanvas.enabled = false;
                HandleFinishHideAnimation();
                if (OnFinishHideAnimation != null) OnFinishHideAnimation();
                break;
            default:
                break;
        }
    }

    #region Scale Management

    /// <summary>
    /// A time of 0 or less skips the tween but still runs the same completion path, so hooks and
    /// events fire either way.
    /// </summary>
    void AnimateScale(float animationTime, bool showing = true)
    {
        if(showing)
        {
            if(animationTime > 0)
            {
                AnimateChangeScale(Vector3.one, animationTime);
            }
            else
            {
                canvasGroup.transform.localScale = Vector3.one;
                TargetCanvas.enabled = true;
                OnCompleteScaleAnimation();
            }
           
        }
        else
        {
            if(animationTime > 0)
            {
                AnimateChangeScale(Vector3.zero, animationTime);
            }
            else
            {
                canvasGroup.transform.localScale = Vector3.zero;
                TargetCanvas.enabled = false;
                OnCompleteScaleAnimation();
            }
        }
    }

    /// <summary>
    /// SetUpdate(true) makes the tween run on unscaled time, so menus still animate while the game
    /// is paused. OutBack overshoots on the way in, and InBack pulls back before shrinking.
    /// </summary>
    void AnimateChangeScale(Vector3 newScale, float scaleTime)
    {
        if (newScale == Vector3.one)
        {
            canvasGroup.transform.DOScale(newScale, scaleTime).SetEase(Ease.OutBack).OnComplete(OnCompleteScaleAnimation).SetUpdate(true);
        }
        else
        {
            canvasGroup.transform.DOScale(newScale, scaleTime).SetEase(Ease.InBack).OnComplete(OnCompleteScaleAnimation).SetUpdate(true);
         }
    }
    void OnCompleteScaleAnimation()
    {
        // A final scale of zero means a hide just finished. Any positive scale means a show
        // finished.
        if(canvasGroup.transform.localScale.x <= 0)
        {
            TargetCanvas.enabled = false;
            HandleFinishHideAnimation();

            if (OnFinishHideAnimation != null) OnFinishHideAnimation();
        }
        else
        {
            HandleFinishShowAnimation();
            if (OnFinishShowAnimation != null) OnFinishShowAnimation();
        }
    }

    #endregion

    #region Position Management

    void AnimatePositionFromBottom(float animationTime, bool showing = true)
    {
        if(showing)
        {
            // Scale is forced to one because a screen slid in after a scale hide would otherwise
            // stay invisible at zero scale.
            canvasGroup.transform.localScale = Vector3.one;
            canvasGroup.transform.localPosition = GetHiddenPosition(TransitionAnimation.FromBottomPosition);
            if(animationTime > 0)
            {
                AnimateChangePosition(showingLocalPosition, animationTime);
            }
            else
            {
                canvasGroup.transform.localPosition = showingLocalPosition;
                TargetCanvas.enabled = true;
                OnCompletePositionAnimation();
            }
        }
        else
        {
            // Snapping to the resting spot first makes the slide always start from there, even if
            // a show was interrupted midway.
            canvasGroup.transform.localPosition = showingLocalPosition;
            
            if(animationTime > 0)
            {
                AnimateChangePosition(GetHiddenPosition(TransitionAnimation.FromBottomPosition), animationTime);
            }
            else
            {
                canvasGroup.transform.localPosition = GetHiddenPosition(TransitionAnimation.FromBottomPosition);
                TargetCanvas.enabled = false;
                OnCompletePositionAnimation();
            }
        }
    }
    /// <summary>
    /// The hidden spot is 800 units straight below the resting position. For example, a screen
    /// resting at (0, 100, 0) hides at (0, -700, 0). Other animation types log an error and get the
    /// resting position.
    /// </summary>
    Vector3 GetHiddenPosition(TransitionAnimation animationType)
    {
        if(animationType == TransitionAnimation.FromBottomPosition)
        {
            return showingLocalPosition + new Vector3(0, -800, 0);
        }
        Debug.LogError("Getting hidden position, but animationType is not handled");
        return showingLocalPosition;
    }

    void AnimateChangePosition(Vector3 newPosition, float positionTime)
    {
        if (newPosition == showingLocalPosition)
        {
            canvasGroup.transform.DOLocalMove(newPosition, positionTime).SetEase(Ease.OutBack).OnComplete(OnCompletePositionAnimation).SetUpdate(true);
        }
        else
        {
            canvasGroup.transform.DOLocalMove(newPosition, positionTime).SetEase(Ease.InBack).OnComplete(OnCompletePositionAnimation).SetUpdate(true);
        }
    }

    void OnCompletePositionAnimation()
    {
        // Arriving exactly at the resting position counts as a finished show, and anywhere else
        // counts as a finished hide.
        if(canvasGroup.transform.localPosition == showingLocalPosition)
        {
            HandleFinishShowAnimation();

            if (OnFinishShowAnimation != null) OnFinishShowAnimation();
        }
        else
        {
            TargetCanvas.enabled = false;
            HandleFinishHideAnimation();

            if (OnFinishHideAnimation != null) OnFinishHideAnimation();
        }
    }
    #endregion

    protected virtual void HandleStartShowAnimation() { }
    protected virtual void HandleFinishShowAnimation() { }
    protected virtual void HandleStartHideAnimation() { }
    protected virtual void HandleFinishHideAnimation() { }

    /// <summary>
    /// Subclasses must override this. The base logs an error and returns None, which collides in
    /// MenuController's dictionary if two screens rely on it.
    /// </summary>
    public virtual MenuScreenId ScreenId
    {
        get { Debug.LogError("ScreenId property not implemented for: " + gameObject.name); return MenuScreenId.None; }
    }
}
