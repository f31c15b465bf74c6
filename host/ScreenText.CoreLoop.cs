using System.Linq;
using System.Text;

namespace Host
{
    public static partial class ScreenText
    {
        /// <summary>The new-penguin screen's category: found penguins by name, the new one starred, the others unknown</summary>
        static partial void ShowCoreLoop(StringBuilder text)
        {
            NewPinguUI screen = UnityEngine.Object.FindObjectOfType<NewPinguUI>();
            if (screen != null && screen.IsCanvasActive)
            {
                text.AppendLine("new penguin's category: " + string.Join(", ", screen.penguinObjects.Select(p =>
                    (p.penguinImage.sprite == null || p.penguinImage.sprite == p.unknowPinguSprite ? "?" : p.penguinImage.sprite.name.Split('/').Last())
                    + (p.shiningSprite.enabled ? "*" : ""))));
            }
        }
    }
}
