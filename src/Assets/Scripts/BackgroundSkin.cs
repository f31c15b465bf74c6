/*
 * Shows one child background object at a time, chosen by the current skin. On each skin load it
 * finds the child whose name matches the skin's background pool key, hides the one shown before
 * and activates the new one.
 */
using UnityEngine;

public class BackgroundSkin : MonoBehaviour
{
    private SkinsController skinsController;

    public Vector3 backgroundsPosition = new Vector3(2.93f, 0.9f, -511);

    private GameObject currentBackground;

    private void Start()
    {
        skinsController = SkinsController.instance;
        skinsController.SkinsLoaded += ChangeBackgroundSkin;
    }

    private void OnDestroy()
    {
        skinsController.SkinsLoaded -= ChangeBackgroundSkin;
    }

    private void ChangeBackgroundSkin()
    {
        // On the first load nothing is shown yet, so there is nothing to hide.
        if(currentBackground == null)
        {
            currentBackground =  transform.Find(skinsController.CurrentSkinSO.backgroundPoolKey).gameObject;
            currentBackground.SetActive(true);
            return;
        }

        currentBackground.SetActive(false);

        currentBackground = transform.Find(skinsController.CurrentSkinSO.backgroundPoolKey).gameObject;
        currentBackground.SetActive(true);
    }
}
