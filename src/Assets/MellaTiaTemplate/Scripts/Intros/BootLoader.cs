using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The boot scene's start: the intro for a player who has not finished it, else the park
/// </summary>
public class BootLoader : MonoBehaviour
{
    private void Start()
    {
        SceneManager.LoadScene(SaveManager.Instance.LoadFinishedIntro() ? 1 : 3);
    }
}
