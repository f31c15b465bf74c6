/*
 * Listens for penguin spawns from PingusManager. When the world's save data marks isNewPenguin, it
 * sends an unlock analytics event with the penguin id, order and current world. For an order above
 * 0 it also opens the NewPenguin screen and plays a sound, while order 0 is only logged.
 */
using UnityEngine;

public class NewPenguinController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        PingusManager.Instance.OnPenguinSpawn += OnNewPenguinDiscovered;
    }

    private void OnNewPenguinDiscovered(int order, SpawnType spawnType, MergeableType mergeableType) {
        if (GameDataManager.Instance.GetWorldSavedData().PenguinsData.isNewPenguin)
        {
            int worldId = GameDataManager.Instance.CurrentWorldId;
            if (order > 0)
            {
                MenuController.instance.ShowScreen(MenuScreenId.NewPenguin, 0.30f);
                AudioController.instance.PlaySound("new_penguin_discovered");
            }
            UnityAnalyticsManager.Instance.UnlockPenguinEvent(PingusManager.Instance.GetPenguinIdByOrder(order), order, worldId);
        }
    }
}
