/*
 * Click handler that pops one screen off the menu history.
 */
using UnityEngine;

public class BackButton : MonoBehaviour
{
    public void OnClickButton()
    {
        MenuController.instance.GoBack();
    }
}
