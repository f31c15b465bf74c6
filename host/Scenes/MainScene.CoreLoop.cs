/*
 * Adds two parts of the main scene's merge loop: the new-penguin screen, with its texts, five
 * penguin slots and two buttons, and three tutorial hands, each pairing a condition checker with
 * the controller that shows its hand.
 */
using System.Collections.Generic;
using UnityEngine;
using static Host.Kit;

namespace Host
{
    /// <summary>The new-penguin screen and the merge loop's tutorial hands</summary>
    public static partial class MainScene
    {
        static partial void BuildCoreLoop()
        {
            NewPinguUI newPingu = Screen<NewPinguUI>("NewPenguinUI");
            newPingu.pinguImage = Image("PenguinImage", newPingu.transform);
            newPingu.pinguName = Text("Name", newPingu.transform);
            newPingu.pinguDescription = Text("Description", newPingu.transform);
            newPingu.penguinObjects = new List<NewPenguinUIObject>();
            // Five slots, each with its own image and shining overlay; all share the
            // UnknownPenguin sprite.
            for (int i = 0; i < 5; i++)
            {
                NewPenguinUIObject slot = Add<NewPenguinUIObject>(UI("Penguin" + i, newPingu.transform));
                slot.penguinImage = Image("Image", slot.transform);
                slot.shiningSprite = Image("Shining", slot.transform);
                slot.unknowPinguSprite = Sprite("UnknownPenguin");
                newPingu.penguinObjects.Add(slot);
            }
            // Out_NewPingulingu keys CloseWindow at its end, 0.3 s; the OK button calls only
            // PlayOutroAnimation, not CloseWindow.
            newPingu.newPinguAnimator = Animator(newPingu.gameObject, Clip("restart", 0.5f), Clip("Out_NewPingulingu", 0.3f, 0.3f, "CloseWindow"));
            Button("OkButton", newPingu.transform, newPingu, nameof(NewPinguUI.PlayOutroAnimation));
            Button("ShareButton", newPingu.transform, newPingu, nameof(NewPinguUI.TakeScreenshot));

            TutorialHand(TutorialCondition.ImportPenguinsTutorial, "ImportPenguinsHand");
            TutorialHand(TutorialCondition.MergePenguinsTutorial, "MergePenguinsHand");
            TutorialHand(TutorialCondition.AccelerateBatchTutorial, "AccelerateBatchHand");
        }

        static void TutorialHand(TutorialCondition condition, string hand)
        {
            // Each hand object is named after its condition and sits under RoomUI[0]; the checker
            // holds the condition and the hand graphic is a child given to the controller.
            GameObject go = UI(condition.ToString(), RoomUI[0]);
            TutorialConditionChecker checker = Add<TutorialConditionChecker>(go);
            checker.condition = condition;
            TutorialHandController controller = Add<TutorialHandController>(go);
            controller.conditionChecker = checker;
            controller.handTutorial = UI(hand, go.transform);
        }
    }
}
