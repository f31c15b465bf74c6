/*
 * Slides a dropdown's content panel between a hidden anchored position and a shown one using
 * DOTween. The shown height is recomputed every frame from the items layout's preferred height and
 * spacing, so it follows items being added or removed. activated changes only when a tween
 * completes, and animating blocks Toggle while a tween runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class DropdownSelector : MonoBehaviour
{
    //Main
    public RectTransform ContentHandler;

    public VerticalLayoutGroup ItemsHandler;
    public DropdownDirection Direction;
    public Vector2 Offset;

    public bool controlledByManager = true;
    public bool canDeactivateOthers = true;
    public bool canBeDeactivatedByOthers = true;

    #region PrivateVariables
    //general
    private Vector3 hiddenPosition = Vector3.zero;
    private Vector3 showedPosition = Vector3.zero;
    private bool activated = false;
    public bool Activated
    {
        get { return activated; }
    }
    private bool animating;
    /// <summary>
    /// With speedBased on, this is a speed in units per second rather than a duration.
    /// </summary>
    [SerializeField] private float animationTime = 700;
    [SerializeField] private bool speedBased = true;
    [SerializeField] private Ease easeType = Ease.Linear;
    #endregion

    #region UnityFunctions
    private void Awake()
    {
        // Starts collapsed at hiddenPosition, with no animation.
        SetDisabled();
    }

    private void Update()
    {
        
        if(Direction == DropdownDirection.Down)
        {

            // Down example: preferred height 200, spacing 10 and Offset.y 5 give 0 − 200 − 10 + 5
            // = −195. Only y is changed, so x stays 0.
            showedPosition.y = hiddenPosition.y - ItemsHandler.preferredHeight - ItemsHandler.spacing;
        }
        else if(Direction == DropdownDirection.Up)
        {
            showedPosition.y = hiddenPosition.y + ItemsHandler.preferredHeight + ItemsHandler.spacing;
        }
        showedPosition.y = showedPosition.y + Offset.y;
    }
    #endregion

    #region PublicFunctions
    public void Toggle()
    {
        ToggleDropdown();
    }

    public void ShowAnimation()
    {
        // ShowAnimation and HideAnimation skip the animating check that Toggle applies; the
        // running tween is killed instead.
        AnimateShowing();
    }

    public void HideAnimation()
    {
        AnimateHiding();
    }

    public bool CanDeactivateOthers()
    {
        return canDeactivateOthers;
    }
    public bool CanBeDeactivatedByOthers()
    {
        return canBeDeactivatedByOthers;
    }
    #endregion

    #region PrivateFunctions
    public void ToggleDropdown()
    {
        if (animating)
            return;

        if (activated)
            AnimateHiding();
        else
            AnimateShowing();

    }

    
    private void SetActived()
    {
        activated = true;
        animating = false;
        ContentHandler.anchoredPosition = showedPosition;
    }

    private void SetDisabled()
    {
        activated = false;
        animating = false;
        ContentHandler.anchoredPosition = hiddenPosition;
    }

    private void AnimateShowing()
    {
        // DOKill without completion drops the previous tween's OnComplete, so only the tween that
        // actually finishes sets the state.
        ContentHandler.DOKill();
        animating = true;

        //speed based: indica si la velocidad de la animacion funciona basada en segundos o en unidades
        ContentHandler.DOAnchorPos3D(showedPosition, animationTime).SetEase(easeType).SetSpeedBased(speedBased).OnComplete(OnFinishShowing);
    }

    private void OnFinishShowing()
    {
        SetActived();
    }

    private void AnimateHiding()
    {
        ContentHandler.DOKill();
        animating = true;

        ContentHandler.DOAnchorPos3D(hiddenPosition, animationTime).SetEase(easeType).SetSpeedBased(speedBased).OnComplete(OnFinishHiding);
    }

    private void OnFinishHiding()
    {
        SetDisabled();
    }
    #endregion
}
