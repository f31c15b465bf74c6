/*
 * Fills one category row of the penguin store. The row has a title, shown only once the category's
 * first listed penguin is unlocked, and one PenguinStoreSlot per penguin. ReleaseMemory forwards
 * to each slot.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
public class PenguinStoreCategory : MonoBehaviour
{
    [SerializeField]
    private PenguinStoreSlot[] penguinSlots;

    [SerializeField]
    private Text categoryTitle;

    public void SetCategory(PenguinCategory category, int maxUnlockedPenguin, Google2u.Penguins.rowIds categoryName)
    {
        var penguinsData = PingusManager.Instance.GetPenguinListByCategory(category);

        if (penguinsData[0].order <= maxUnlockedPenguin)
        {
            categoryTitle.text = LocalizeText.GetTextOnRow(categoryName);
        }
        else
        {
            categoryTitle.text = "???";
        }

        // Slot i takes list entry i, so the category must contain at least as many penguins as
        // there are slots.
        for (int i = 0; i < penguinSlots.Length; i++)
        {
            penguinSlots[i].SetPenguin(penguinsData[i], maxUnlockedPenguin);
        }
    }

    public void ReleaseMemory()
    {
        for (int i = 0; i < penguinSlots.Length; i++)
        {
            penguinSlots[i].ReleaseMemory();
        }
    }
}
