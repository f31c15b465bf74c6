/*
 * Renders the running game as plain text. Render takes one of three paths: the intro's text while
 * an IntroManager exists, the word "loading" until the currency manager exists and the world data
 * is loaded, or the full park. The park path prints the counters, room, batch and scooter, each
 * floatie in MainScene.Floaties, then each job's lines in a fixed order, the tooltips that are
 * showing, the tutorial hands and, last, every open menu screen with its texts. It relies on
 * MainScene.Build having filled Floaties.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>The screen as text: counters, the park, the scooter, the batch timer, the open screens and their texts</summary>
    public static partial class ScreenText
    {
        public static string Render()
        {
            StringBuilder text = new StringBuilder();
            if (Singleton<IntroManager>.Instance != null)
            {
                ShowIntro(text);
                return text.ToString();
            }
            if (Singleton<CurrencyManager>.Instance == null || !Singleton<GameDataManager>.Instance.LoadedWorldData)
            {
                return "loading";
            }
            CurrencyUI currency = UnityEngine.Object.FindObjectOfType<CurrencyUI>();
            text.AppendLine("coins " + currency.coinsText.text + "  gems " + currency.gemsText.text);
            text.AppendLine("room " + CameraMovement.Instance.CurrentRoom);
            Batch batch = Singleton<BatchController>.Instance.CurrentBatch;
            BatchTimer timer = UnityEngine.Object.FindObjectOfType<BatchTimer>();
            // The countdown is added only while the batch is empty and a timer exists, giving
            // "batch " + number + "  next batch in " + the timer's text.
            text.AppendLine("batch " + batch.currentBatch + (batch.IsEmpty() && timer != null ? "  next batch in " + timer.timerText.text : ""));
            ScooterObject[] onScooter = UnityEngine.Object.FindObjectsOfType<ScooterObject>();
            if (onScooter.Length > 0)
            {
                // Only the penguin entries of the batch are named; OfType skips its other object
                // kinds, and the line is printed only while some ScooterObject exists.
                text.AppendLine("scooter " + (MotorScooterController.instance.IsArrived ? "here" : "coming") + ": "
                    + string.Join(", ", batch.BatchData.OfType<PenguinBatchObject>().Select(p => PenguinName(p.order) + (p.hasPuzzlePiece ? " with puzzle piece" : ""))));
            }
            foreach (PinguBase floatie in MainScene.Floaties)
            {
                text.AppendLine("  " + floatie.name + ": " + Floatie(floatie));
            }
            ShowCoreLoop(text);
            ShowStore(text);
            ShowLuck(text);
            ShowMenu(text);
            foreach (ToolTip tip in UnityEngine.Object.FindObjectsOfType<ToolTip>().Where(t => t.IsShowing))
            {
                text.AppendLine("tooltip " + tip.name + ": " + (tip.tooltipText != null ? tip.tooltipText.text : ""));
            }
            // The tutorial hands are found by name: any active scene object whose name ends in
            // "Hand", such as AccelerateHand or TapHand from MainScene.
            string hands = string.Join(", ", Engine.SceneObjects.Where(go => go.activeInHierarchy && go.name.EndsWith("Hand")).Select(go => go.name));
            if (hands.Length > 0)
            {
                text.AppendLine("hands: " + hands);
            }
            ShowScreens(text);
            return text.ToString();
        }

        // what each job's area adds to the screen, in the other files of this class
        static partial void ShowCoreLoop(StringBuilder text);
        static partial void ShowStore(StringBuilder text);
        static partial void ShowLuck(StringBuilder text);
        static partial void ShowMenu(StringBuilder text);
        static partial void ShowIntro(StringBuilder text);

        /// <summary>
        /// Prints the name followed by the order in brackets, so order 12 gives "&lt;name&gt;
        /// (12)".
        /// </summary>
        public static string PenguinName(int order)
        {
            return Singleton<PingusManager>.Instance.GetPenguinDataByOrder(order).penguinName + " (" + order + ")";
        }

        static string Floatie(MergeableBase floatie)
        {
            SaveGame.MergeBaseData data = floatie.SaveData;
            // Premium is tested before bought, so an unbought premium base reads "premium, closed"
            // rather than "locked".
            if (data.isPremium && !data.bought)
            {
                return "premium, closed";
            }
            if (!data.bought)
            {
                return "locked";
            }
            if (!data.hasMergeable)
            {
                return "free";
            }
            // A character prints only its penguin name; any other type is prefixed, as "<type> of
            // <name> (<order>)".
            return (data.mergeableType == MergeableType.Character ? "" : data.mergeableType + " of ") + PenguinName(data.mergeableOrder);
        }

        /// <summary>Each open menu screen with the texts it shows</summary>
        public static void ShowScreens(StringBuilder text)
        {
            // There is no MenuController yet during the intro or before the park is built, and
            // then nothing is added.
            if (MenuController.instance == null)
            {
                return;
            }
            foreach (MenuScreen screen in MenuController.instance.menuScreens.Where(s => s.gameObject.activeInHierarchy && s.IsCanvasActive))
            {
                text.AppendLine("screen " + screen.name);
                // GetComponentsInChildren skips inactive objects by default, and the filter also
                // drops disabled and empty texts.
                foreach (Text label in screen.GetComponentsInChildren<Text>().Where(t => t.enabled && t.text.Length > 0))
                {
                    text.AppendLine("  " + label.name + ": " + label.text);
                }
            }
        }
    }
}
