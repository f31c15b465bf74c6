/*
 * Adds the luck features' lines. The flying seagull and the chest button are found by object name,
 * the party shows the distinct animator speeds of the dancing penguins, and each golden fish shows
 * its position. Only while the camera is in the fisherman's room does it go on to list that room's
 * visible texts and the state of each reward.
 */
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class ScreenText
    {
        /// <summary>The seagull, the party, the golden fish, the chest, and the fisherman's room while the camera is there</summary>
        static partial void ShowLuck(StringBuilder text)
        {
            if (Commands.Find("Seagull") != null)
            {
                text.AppendLine("seagull flying");
            }
            if (SeagullPartyTrigger.instance.IsPartyActive)
            {
                text.AppendLine("party on, penguins dance at speed "
                    + string.Join(", ", Object.FindObjectsOfType<PinguBehavior>().Select(p => p.GetComponent<Animator>().speed).Distinct()));
            }
            foreach (SparkleBehavior fish in Object.FindObjectsOfType<SparkleBehavior>())
            {
                text.AppendLine("golden fish at " + fish.transform.position.x + ", " + fish.transform.position.y);
            }
            if (Commands.Find("ChestButton") != null)
            {
                text.AppendLine("chest to open");
            }
            FishermanUI fisherman = Object.FindObjectOfType<FishermanUI>();
            if (CameraMovement.Instance.CurrentRoom != GlobalData.CameraRoomsIndex.FISHERMAN)
            {
                return;
            }
            text.AppendLine("fisherman:");
            // The texts come from the start-fishing frame's parent, so its sibling frames are
            // included; disabled and empty texts are skipped.
            foreach (Text label in fisherman.startFishingFrame.transform.parent.GetComponentsInChildren<Text>().Where(t => t.enabled && t.text.Length > 0))
            {
                text.AppendLine("  " + label.name + ": " + label.text);
            }
            foreach (FishermanRewardUI reward in Object.FindObjectsOfType<FishermanRewardUI>())
            {
                Button button = reward.GetComponent<Button>();
                text.AppendLine("  secure " + reward.rewardType + ": "
                    + (!button.enabled ? "secured" : !button.interactable ? "blocked" : reward.askingPriceText.activeSelf ? "asking its price" : "open"));
            }
        }
    }
}
