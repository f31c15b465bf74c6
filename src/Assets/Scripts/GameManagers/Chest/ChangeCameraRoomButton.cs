/*
 * Button handler that asks CameraMovement to switch the camera to the configured room.
 */
using UnityEngine;

public class ChangeCameraRoomButton : MonoBehaviour
{
    public GlobalData.CameraRoomsIndex roomToChange;

    public void ChangeRoom()
    {
        CameraMovement.Instance.ChangeRoom(this.roomToChange);
    }
}
