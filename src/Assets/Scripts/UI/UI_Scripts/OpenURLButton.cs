/*
 * Opens the configured link through Unity, ignoring empty or missing values.
 */
using UnityEngine;

public class OpenURLButton : MonoBehaviour
{
    public string url;

    public void OpenURL()
    {
        if(string.IsNullOrEmpty(url))
            return;
        
        Application.OpenURL(url);
    }
}
