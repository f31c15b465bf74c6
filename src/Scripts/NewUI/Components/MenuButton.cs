/*
 * Opens its configured screen on click, either as a root screen or stacked as a sub screen.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour
{
    public MenuScreenId menuId;

    public bool isParentScreen = true;
    public void OnButtonClick()
    {
        if(isParentScreen)
        {
            MenuController.instance.ShowScreen(menuId);
        }
        else
        {
            // A sub screen opens in 0.3 s with a scale animation and hides the screen beneath it.
            MenuController.instance.ShowSubScreen(menuId,0.3f,true, MenuScreen.TransitionAnimation.ScaleChange);
        }
    }
}
