/*
 * Plays the sound named by soundName through the shared AudioController when PlaySound is called.
 */
using Google2u;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class UISoundButton : MonoBehaviour
{
    public string soundName;

    public void PlaySound()
    {
        AudioController.instance.PlaySound(soundName);
    }
}
