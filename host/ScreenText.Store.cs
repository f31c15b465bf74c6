/*
 * Adds the store and collection lines: the penguin store button when it has a Button child, noting
 * whether it is animating, a toy notification found by name, the number of pending toys, the
 * puzzle piece counts, the puzzle reminders that are on, and the pieces of an open puzzle card.
 */
using System.Linq;
using System.Text;
using UnityEngine;

namespace Host
{
    public static partial class ScreenText
    {
        /// <summary>The store button, the toy on the scooter, the toys and puzzle pieces won, the pieces of an open puzzle card</summary>
        static partial void ShowStore(StringBuilder text)
        {
            PenguinStoreButton store = Object.FindObjectOfType<PenguinStoreButton>();
            if (store != null && store.GetComponentInChildren<UnityEngine.UI.Button>() != null)
            {
                text.AppendLine("store button" + (store.buttonAnimator.enabled ? " (animating)" : ""));
            }
            if (Commands.Find("CollectibleNotification") != null)
            {
                text.AppendLine("toy on the scooter");
            }
            int toys = Singleton<CollectiblesController>.Instance.GetPendingCollectibles();
            PuzzleData puzzles = PuzzleController.instance.PuzzleData;
            if (toys > 0)
            {
                text.AppendLine("toys pending " + toys);
            }
            // The piece line appears once any piece is pending or unlocked; the finished puzzle
            // count only shows as part of it.
            if (puzzles.GetPendingPiecesAmount() + puzzles.GetUnlockedPiecesAmount() > 0)
            {
                text.AppendLine("puzzle pieces: " + puzzles.GetPendingPiecesAmount() + " pending, " + puzzles.GetUnlockedPiecesAmount() + " unlocked, "
                    + puzzles.GetFinishedPuzzlesAmount() + " puzzles finished");
            }
            // Each reminder is named by its grandparent object, the thing it sits on, not by its
            // own name.
            string reminders = string.Join(", ", Object.FindObjectsOfType<PuzzleUIReminderIconController>().Where(r => r.notificationIcon.activeInHierarchy).Select(r => r.transform.parent.parent.name));
            if (reminders.Length > 0)
            {
                text.AppendLine("puzzle reminders: " + reminders);
            }
            PuzzleCardUI card = Object.FindObjectOfType<PuzzleCardUI>();
            if (card != null && card.IsCanvasActive)
            {
                // A piece whose image is still enabled prints its sprite's name, and one with a
                // disabled image prints "found".
                text.AppendLine("puzzle card pieces: " + string.Join(" ", card.piecesUI.Select(p => p.pieceImage.enabled ? p.pieceImage.sprite.name : "found")));
            }
        }
    }
}
