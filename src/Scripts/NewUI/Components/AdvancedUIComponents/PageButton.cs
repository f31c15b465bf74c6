/*
 * Shows one numbered page button in a pager. Initialize sets its page index, label, selected
 * sprite and visibility. A click reports that index through OnPageSelected, and the listener is
 * expected to call SetSelected on the buttons.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PageButton : MonoBehaviour
{
    public Action<int> OnPageSelected;
    private bool isSelected;

    [SerializeField]
    private int pageIndex;
    [SerializeField]
    private Sprite selectedSprite;
    [SerializeField]
    private Sprite unselectedSprite;
    [SerializeField]
    private Image buttonImage;
    [SerializeField]
    private Text pageIndexText;

    public void Initialize(int pageIndex, bool selected, bool enabled)
    {
        this.pageIndex = pageIndex;
        // The label is optional. It shows the raw index, so page 0 displays "0".
        if(pageIndexText != null)
        {
            pageIndexText.text = this.pageIndex + "";
        }
        
        SetSelected(selected);
        gameObject.SetActive(enabled);
    }

    /// <summary>
    /// buttonImage must be assigned, because both branches write its sprite.
    /// </summary>
    public void SetSelected(bool selected)
    {
        isSelected = selected;
        if(isSelected)
        {
            buttonImage.sprite = selectedSprite;
        }
        else
        {
            buttonImage.sprite = unselectedSprite;
        }
    }

    public void OnButtonClick()
    {
        OnPageSelected?.Invoke(pageIndex);
    }
}
