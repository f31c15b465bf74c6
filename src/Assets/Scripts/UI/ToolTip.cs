/*
 * Fades a tooltip's canvas group in and out, with IsShowing and IsAnimating tracking its state. It
 * hides itself whenever the menu system shows a screen.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ToolTip : MonoBehaviour
{
    public delegate void ToolTipEvent();
    public event ToolTipEvent OnShowTooltip;
    public event ToolTipEvent OnHideTooltip;
    public Text tooltipText;
    public bool IsShowing;
    public bool IsAnimating;
    [SerializeField] private CanvasGroup myCanvasGroup;

    private void Awake()
    {
        IsAnimating = false;
        IsShowing = false;
        myCanvasGroup.alpha = 0;

        MenuSystem.OnShowedScreen += OnShowedScreen;
    }

    private void OnDestroy()
    {
        MenuSystem.OnShowedScreen -= OnShowedScreen;
    }

    private void OnShowedScreen()
    {
        HideToolTip(0.1f);
    }

    public void SetText(string text)
    {
        if (tooltipText != null)
        {
            tooltipText.text = text;
        }
    }

    public void ShowToolTip(float duration = 0.1f)
    {
        // A show is ignored while any fade runs, including a hide.
        if (IsAnimating)
        {
            return;
        }
        IsAnimating = true;
        IsShowing = true;
        myCanvasGroup.DOFade(1, duration).OnComplete(OnCompleteShowing);
        // Events fire when the fade starts, not when it ends.
        OnShowTooltip?.Invoke();
    }

    public void HideToolTip(float duration = 0.1f)
    {
        // A hide may interrupt a running fade, so the old tween is killed first. IsShowing stays
        // true until the hide fade completes.
        if (IsAnimating)
        {
            myCanvasGroup.DOKill();
        }
        IsAnimating = true;
        myCanvasGroup.DOFade(0, duration).OnComplete(OnCompleteHide);
        OnHideTooltip?.Invoke();
    }

    private void OnCompleteShowing()
    {
        IsAnimating = false;
    }

    private void OnCompleteHide()
    {
        IsAnimating = false;
        IsShowing = false;
    }
}
