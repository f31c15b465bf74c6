/*
 * Switches background music by moving to an audio mixer snapshot when the camera changes room or
 * the seagull party starts or stops. Start caches the camera, audio and party singletons and
 * subscribes to their events, so those singletons must already exist by then or the events are not
 * hooked. The main room plays the party theme while the party is active and the main theme
 * otherwise, and the other rooms have fixed themes.
 */
using UnityEngine;
using UnityEngine.Audio;

public class MusicManager : MonoBehaviour
{
    public AudioMixerSnapshot MainThemeSnapshot;
    public AudioMixerSnapshot FishermanThemeSnapshot;
    public AudioMixerSnapshot PartyThemeSnapshot;
    public AudioMixerSnapshot ToyRoomThemeSnapshot;
    public float transitionTime = 0.2f;

    private CameraMovement cameraMovement;
    private AudioController audioController;
    private SeagullPartyTrigger partyTrigger;

    void Start()
    {
        cameraMovement = CameraMovement.Instance;
        audioController = AudioController.instance;
        partyTrigger = SeagullPartyTrigger.instance;

        // Register callback for changing music theme when changing rooms
        if (cameraMovement != null)
        {
            cameraMovement.RoomChanged += OnRoomChanged;
        }

        // Register callbacks for changing music theme when the party activates and deactivates in the main room
        if (partyTrigger != null)
        {
            partyTrigger.PartyActivated += OnPartyActivated;
            partyTrigger.PartyDeactivated += OnPartyDeactivated;
        }
    }

    /// <summary>
    /// Room indexes that are not listed keep whatever snapshot is already playing.
    /// </summary>
    private void OnRoomChanged(int roomIndex)
    {
        switch (roomIndex)
        {
            case (int)GlobalData.CameraRoomsIndex.MainRoom:
                if (partyTrigger.IsPartyActive)
                {
                    PartyThemeSnapshot.TransitionTo(transitionTime);
                }
                else
                {
                    MainThemeSnapshot.TransitionTo(transitionTime);
                }
                break;

            case (int)GlobalData.CameraRoomsIndex.Fishing:
                FishermanThemeSnapshot.TransitionTo(transitionTime);
                break;

            case (int)GlobalData.CameraRoomsIndex.ToyRoom:
                ToyRoomThemeSnapshot.TransitionTo(transitionTime);
                break;
        }
    }

    /// <summary>
    /// Party start and stop only change the music while the camera is in the main room. Elsewhere,
    /// OnRoomChanged picks the right main-room theme when the camera returns.
    /// </summary>
    private void OnPartyActivated()
    {
        if (cameraMovement.CurrentRoom == GlobalData.CameraRoomsIndex.MainRoom)
        {
            PartyThemeSnapshot.TransitionTo(transitionTime);
        }
    }

    private void OnPartyDeactivated()
    {
        if (cameraMovement.CurrentRoom == GlobalData.CameraRoomsIndex.MainRoom)
        {
            MainThemeSnapshot.TransitionTo(transitionTime);
        }
    }

}
