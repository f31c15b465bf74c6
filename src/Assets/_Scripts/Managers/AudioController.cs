using Papae.UnitySDK.Managers;
using UnityEngine;

/// <summary>
/// Applies the saved music and FX options to the AudioManager and stores each toggle.
/// </summary>
public class AudioController : MonoBehaviour
{
    public static AudioController instance;

    private bool isMusicOn = true;
    private bool areFxOn = true;

    private AudioManager audioManager;

    private void Awake()
    {
        // Set in Awake so other scripts can reach it from their Start.
        instance = this;
    }

    private void Start()
    {
        // Read in Start, after every Awake has run, so the AudioManager singleton is already set
        // up.
        audioManager = AudioManager.Instance;
        isMusicOn = SaveManager.Instance.LoadMusicOption();
        SetMusic();
        // One saved value sets both the manager's IsSoundOn and the local flag, keeping them in
        // step.
        areFxOn = audioManager.IsSoundOn = SaveManager.Instance.LoadFXOption();
    }

    /// <summary>
    /// Toggle the music and store the value on the saves
    /// </summary>
    public void ToggleMusic()
    {
        isMusicOn = !isMusicOn;
        SetMusic();
        SaveManager.Instance.SaveMusicOption(isMusicOn);
    }

    /// <summary>
    /// Change the max music volume
    /// </summary>
    private void SetMusic()
    {
        // Music is muted through volume only; 0.8 is the level restored when it is turned back on.
        if (isMusicOn)
        {
            audioManager.MusicVolume = 0.8f;
        }
        else
        {
            audioManager.MusicVolume = 0f;
        }
    }

    /// <summary>
    /// Toggle the fx and store the value on the saves
    /// </summary>
    public void ToggleFX()
    {
        areFxOn = !areFxOn;
        audioManager.IsSoundOn = areFxOn;
        SaveManager.Instance.SaveFXOption(areFxOn);
    }

    /// <summary>
    /// Return if the player has fx on
    /// </summary>
    /// <returns> state </returns>
    public bool AreFxOn()
    {
        return areFxOn;
    }

    /// <summary>
    /// Return if the player has music on
    /// </summary>
    /// <returns> state </returns>
    public bool IsMusicOn()
    {
        return isMusicOn;
    }

    /// <summary>
    /// Request to play any audio clip from the current playlist
    /// </summary>
    /// <param name="soundKey">ScriptableObject key that refs to the audioClip</param>
    public void PlaySound(string soundKey)
    {
        AudioManager.Instance.PlayOneShot(
            audioManager.GetClipFromPlaylist(soundKey), null
        );
    }
    /// <summary>
    /// Request to play any audio clip from the current playlist
    /// </summary>
    /// <param name="musicKey">ScriptableObject key that refs to the AudioBackgroundMusic</param>
    public void PlayMusic(string musicKey)
    {
        AudioManager.Instance.PlayBGM(audioManager.GetClipFromPlaylist(musicKey), MusicTransition.CrossFade);
    }
}
