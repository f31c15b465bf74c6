/*
 * Hides this object while a menu screen is open. It shows it again when the player goes back or
 * the camera moves to its room. A CanvasGroup's alpha is faded when one is present; otherwise the
 * GameObject itself is toggled.
 */
using UnityEngine;

public class HideObjectOnPopUp : MonoBehaviour
{
    public GlobalData.CameraRoomsIndex cameraRoomIndex;
    private CanvasGroup canvasGroup;

    void Start()
    {
        CameraMovement.Instance.RoomChanged += OnRoomChange;
        MenuSystem.OnShowedScreen += OnShowedScreen;
        MenuSystem.OnGoBack += OnGoBackScreen;

        canvasGroup = GetComponent<CanvasGroup>();
    }

    void OnDestroy()
    {
        MenuSystem.OnShowedScreen -= OnShowedScreen;
        MenuSystem.OnGoBack -= OnGoBackScreen;
    }

    private void OnRoomChange(int roomIndex)
    {
        // Only entering the configured room shows the object; leaving that room changes nothing.
        if ((GlobalData.CameraRoomsIndex)roomIndex == cameraRoomIndex)
        {
            if (canvasGroup != null)
                canvasGroup.alpha = 1f;
            else
                gameObject.SetActive(true);
        }
    }

    private void OnShowedScreen()
    {
        if (canvasGroup != null)
            canvasGroup.alpha = 0f;
        else
            gameObject.SetActive(false);
    }

    private void OnGoBackScreen()
    {
        if (canvasGroup != null)
            canvasGroup.alpha = 1f;
        else
            gameObject.SetActive(true);
    }
}
