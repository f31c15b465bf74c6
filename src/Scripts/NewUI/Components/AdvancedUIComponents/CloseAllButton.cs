/*
 * Click handler whose only action is writing a debug log message.
 */
using UnityEngine;

public class CloseAllButton : MonoBehaviour
{
    public void OnClickCloseAllButton()
    {
        Debug.Log("On Clicked close all button");
    }
}
