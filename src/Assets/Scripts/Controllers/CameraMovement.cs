using UnityEngine;

/// <summary>
/// Moves the camera between the rooms: the main game, the fisherman and the toy room
/// </summary>
public class CameraMovement : MonoBehaviour
{
    public delegate void OnRoomChanged(int roomIndex);
    public event OnRoomChanged RoomChanged;

    public static CameraMovement Instance;

    [Tooltip("Camera position of each room, by GlobalData.CameraRoomsIndex")]
    [SerializeField] private Vector3[] roomPositions = new Vector3[3];

    public GlobalData.CameraRoomsIndex CurrentRoom { get; private set; }

    private void Awake()
    {
        Instance = this;
    }

    public void ChangeRoom(GlobalData.CameraRoomsIndex room)
    {
        CurrentRoom = room;
        transform.position = roomPositions[(int)room];

        RoomChanged?.Invoke((int)room);
    }
}
