using UnityEngine;

/// <summary>
/// Base of the game's managers: one object of each in the scene, reached through Instance
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    /// <summary>
    /// The scene's object of this type, found on first use and found again when the cached one was destroyed
    /// </summary>
    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
            }
            return instance;
        }
    }

    public virtual void OnApplicationQuit()
    {
    }
}
