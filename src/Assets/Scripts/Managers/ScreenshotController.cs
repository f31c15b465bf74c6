using UnityEngine;

/// <summary>
/// Shares a screenshot of the game through the device's share sheet
/// </summary>
public class ScreenshotController : MonoBehaviour
{
    public static ScreenshotController instance;

    private void Awake()
    {
        instance = this;
    }

    public void ShareScreenShot()
    {
        NPBinding.Sharing.ShareScreenShot(LocalizeText.GetTextOnRow(Google2u.Game.rowIds.PINGO_PARK));
    }
}
