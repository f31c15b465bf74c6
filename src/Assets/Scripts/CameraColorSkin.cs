/*
 * Sets the attached camera's background color to the current skin's main camera color each time
 * the skin controller reports that a skin has loaded.
 */
using UnityEngine;

public class CameraColorSkin : MonoBehaviour
{
    private SkinsController skinsController;

    private Camera currentCamera;

    private void Start()
    {
        currentCamera = GetComponent<Camera>();
        skinsController = SkinsController.instance;
        skinsController.SkinsLoaded += ChangeCameraColor;
    }

    private void OnDestroy()
    {
        skinsController.SkinsLoaded -= ChangeCameraColor;
    }

    private void ChangeCameraColor()
    {
        currentCamera.backgroundColor = skinsController.CurrentSkinSO.mainCameraColor;
    }
}
