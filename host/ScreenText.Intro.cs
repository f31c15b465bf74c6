/*
 * Writes the intro's stage. The checks run from the second cinematic backwards, so a later stage
 * wins when more than one is active. Only during the eggs stage does it go on to list each egg
 * floatie as egg name and order, or as empty.
 */
using System.Text;

namespace Host
{
    public static partial class ScreenText
    {
        static partial void ShowIntro(StringBuilder text)
        {
            text.AppendLine("intro: " + (IntroScene.Second.activeSelf ? "second cinematic" : IntroScene.Gameplay.activeSelf ? "eggs" : IntroScene.First.activeSelf ? "first cinematic" : "loading"));
            if (!IntroScene.Gameplay.activeSelf)
            {
                return;
            }
            foreach (PinguEggBase floatie in IntroScene.Floaties)
            {
                SaveGame.MergeBaseData data = floatie.SaveData;
                text.AppendLine("  " + floatie.name + ": " + (data.hasMergeable ? PinguEggsManager.Instance.GetEggDataByOrder(data.mergeableOrder).eggName + " (" + data.mergeableOrder + ")" : "empty"));
            }
        }
    }
}
