/*
 * Records the accelerate hand tutorial as seen, then opens the accelerator screen with a 0.3 s
 * transition.
 */
using UnityEngine;

public class BatchAcceleratorUI : MonoBehaviour
{
    public void ShowAcceleratorPopUp()
    {
        SaveManager.Instance.SaveAccelerateHandTutorial(true);
        MenuController.instance.ShowScreen(MenuScreenId.AcceleratorUI, 0.3f);
    }
}
