/*
 * Runs the main menu popup. On Show it writes the game version and enables only the background for
 * the camera's current room. It also offers screenshot sharing and a hidden gesture: tapping the
 * delete control 15 times, with each gap under 1.5 s, sets GameDataManager.CanDeleteSaveGame.
 */
using Google2u;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class MENUPopup : MenuScreen
{
    public Text versionText;
    public GameObject fishermanBackground;
    public GameObject parkBackground;
    public GameObject toyRoomBackground;
    private float lastClickTime = -10f;
    private bool deletingSavegame = false;
    private int clickedTimes = 0;
    private const float waitSeconds = 1.5f;
    private const int clickTimes = 15;

    public override MenuScreenId ScreenId {
        get {
            return MenuScreenId.MenuUI;
        }
    }

    public override void Show(float animationTime, TransitionAnimation animationType) {
        base.Show(animationTime, animationType);
        SetBackgrounds();
    }

    private void SetBackgrounds() {
        fishermanBackground.SetActive(false);
        parkBackground.SetActive(false);
        toyRoomBackground.SetActive(false);
        versionText.text = "Version " + GameDataManager.CurrentGameVersionId;
        switch (CameraMovement.Instance.CurrentRoom) {
            case GlobalData.CameraRoomsIndex.FISHERMAN:
                fishermanBackground.SetActive(true);
                break;
            case GlobalData.CameraRoomsIndex.MAIN_GAME:
                parkBackground.SetActive(true);
                break;
            case GlobalData.CameraRoomsIndex.TOY_ROOM:
                toyRoomBackground.SetActive(true);
                break;
        }
    }

    public void CloseMENUPopUp()
    {
        MenuController.instance.GoBack(0.30f);
    }



    /// <summary>
    /// Every tap counts and restarts the 1.5 s window. Only a tap made while no coroutine is
    /// running starts a new one.
    /// </summary>
    public void OnClickDeleteSavegame() {
        clickedTimes++;
        lastClickTime = Time.time;
        if (!deletingSavegame) {
            StartCoroutine(DeleteSavegameCoroutine());
        }
    }

    public void TakeScreenshotInGame() {
        MenuController.instance.GoBack(0.30f);
        // The 0.5 s delay is longer than the 0.30 s GoBack transition, so sharing begins after
        // that transition time has passed.
        Invoke("ScreenshotMethod", 0.50f);
    }

    private void ScreenshotMethod() {
        ScreenshotController.instance.ShareScreenShot();
    }

    private IEnumerator DeleteSavegameCoroutine() {
        bool canDelete = false;
        deletingSavegame = true;
        // Checks once per frame. It stops when 1.5 s pass without a tap or when the count reaches
        // 15. For example, 15 taps 1 s apart succeed on the 15th, while a 2 s pause ends the loop
        // and resets the count to 0.
        while (Time.time < (lastClickTime + waitSeconds) && !canDelete) {
            if (clickedTimes >= clickTimes) {
                canDelete = true;
            }
            yield return null;
        }
        deletingSavegame = false;
        clickedTimes = 0;
        if (canDelete) {
            GameDataManager.Instance.CanDeleteSaveGame = true;
        }
    }
}
