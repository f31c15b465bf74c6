/*
 * Shows a puzzle reminder icon when world data is loaded and the puzzle of puzzleCategory has
 * pending pieces to notify. It refreshes on enable and after each world load, without per-frame
 * polling. Category None always hides the icon without reading puzzle data.
 */
using UnityEngine;
using UnityEngine.UI;

public class PuzzleUIReminderIconController : MonoBehaviour
{
    public PenguinCategory puzzleCategory;
    public GameObject notificationIcon;

    void Awake()
    {
        GameDataManager.OnEndLoadingWorld += UpdateUI;
    }

    void OnDestroy()
    {
        GameDataManager.OnEndLoadingWorld -= UpdateUI;
    }

    public void UpdateUI()
    {
        if (puzzleCategory == PenguinCategory.None)
        {
            notificationIcon.SetActive(false);
            return;
        }
        if (Singleton<GameDataManager>.Instance.LoadedWorldData && CanShowNotification)
        {
            notificationIcon.SetActive(true);
        }
        else
        {
            notificationIcon.SetActive(false);           
        }
    }

    private bool CanShowNotification
    {
        get
        {
            return PuzzleController.instance.PuzzleData.GetPuzzleByCategory(puzzleCategory).CanNotifyPendingPieces();
        }
    }

    private void OnEnable()
    {
        UpdateUI();
    }
}
