/*
 * Shows its UI contents only while the camera is in the room they belong to, hiding them for any
 * other room and raising RoomActive each time a room change reports that room.
 */
using UnityEngine;

public class CameraRoomUI : MonoBehaviour
{
    public delegate void OnRoomActive();

    public event OnRoomActive RoomActive;

    public GlobalData.CameraRoomsIndex cameraRoomItBelongs;
    public GameObject uiContents;
    public bool activeByDefault;

    private void Awake()
    {
        // With activeByDefault false, the contents keep their scene state until the first room
        // change.
        if (this.activeByDefault)
        {
            this.uiContents.SetActive(true);
        }
    }

    private void Start()
    {
        CameraMovement.Instance.RoomChanged +=
            new CameraMovement.OnRoomChanged(OnRoomChanged);
    }

    private void OnRoomChanged(int cameraRoomIndex)
    {
        if ((int)this.cameraRoomItBelongs == cameraRoomIndex)
        {
            this.uiContents.SetActive(true);
            this.RoomActive?.Invoke();
            return;
        }

        this.uiContents.SetActive(false);
    }
}
