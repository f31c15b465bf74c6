using System;
using System.Globalization;
using System.Linq;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The player's typed commands: touches, button presses, time passing, leaving and coming back
    /// </summary>
    public static class Commands
    {
        public const string Help = "commands: tap NAME | drag NAME NAME | press Component.Method [arg] | type NAME TEXT | wait SECONDS | pause | resume | quit | show";

        /// <summary>Runs one command and says what came of it; after quit the game is over</summary>
        public static string Run(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return "";
            }
            string argument = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : null;
            switch (words[0])
            {
                case "tap":
                    return Tap(argument);
                case "drag":
                    return words.Length == 3 ? Drag(words[1], words[2]) : Help;
                case "press":
                    return words.Length >= 2 ? Press(words[1], words.Length > 2 ? words[2] : null) : Help;
                case "type":
                    return words.Length >= 3 ? Type(words[1], argument.Substring(words[1].Length).Trim()) : Help;
                case "wait":
                    float seconds;
                    if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    {
                        return Help;
                    }
                    Engine.Advance(seconds, Game.FrameTime);
                    return "";
                case "pause":
                    Engine.ApplicationPause(true);
                    return "";
                case "resume":
                    Engine.ApplicationPause(false);
                    Settle();
                    return "";
                case "quit":
                    // a phone's app goes to the background before it is closed
                    Engine.ApplicationPause(true);
                    Engine.Quit();
                    return "";
                case "show":
                    return ScreenText.Render();
                default:
                    return Help;
            }
        }

        static string Tap(string name)
        {
            GameObject target = Find(name);
            if (target == null)
            {
                return "nothing named " + name;
            }
            if (Covered())
            {
                return "the screen " + MenuController.instance.CurrentScreen.name + " covers the park";
            }
            LeanTouch.SimulateDown(target.transform.position);
            Engine.Frame(Game.FrameTime);
            LeanTouch.SimulateUp();
            Settle();
            return "";
        }

        static string Drag(string from, string to)
        {
            GameObject start = Find(from);
            GameObject end = Find(to);
            if (start == null || end == null)
            {
                return "nothing named " + (start == null ? from : to);
            }
            if (Covered())
            {
                return "the screen " + MenuController.instance.CurrentScreen.name + " covers the park";
            }
            Vector2 a = start.transform.position;
            Vector2 b = end.transform.position;
            LeanTouch.SimulateDown(a);
            Engine.Frame(Game.FrameTime);
            const int steps = 10;
            for (int i = 1; i <= steps; i++)
            {
                LeanTouch.SimulateMove(Vector2.Lerp(a, b, i / (float)steps));
                Engine.Frame(Game.FrameTime);
            }
            // held still over the target for a few frames, as a finger is
            Engine.Advance(0.1f, Game.FrameTime);
            LeanTouch.SimulateUp();
            Settle();
            return "";
        }

        static string Press(string method, string arg)
        {
            string label = arg == null ? method : method + " " + arg;
            HostButton match = Engine.SceneObjects
                .Where(go => go.activeInHierarchy)
                .Select(go => go.GetComponent<HostButton>())
                .FirstOrDefault(b => b != null && (b.label == label || (arg == null && b.label.StartsWith(method + " "))));
            if (match == null)
            {
                return "no button for " + label;
            }
            Button button = match.GetComponent<Button>();
            // a button whose graphic is hidden takes no touch, as the graphic is what the touch hits
            if (!button.interactable || !button.isActiveAndEnabled || (button.image != null && !button.image.enabled))
            {
                return "the button " + match.label + " cannot be pressed now";
            }
            button.onClick.Invoke();
            Settle();
            return "";
        }

        static string Type(string name, string text)
        {
            GameObject target = Find(name);
            InputField field = target == null ? null : target.GetComponentInChildren<InputField>();
            if (field == null)
            {
                return "no text field named " + name;
            }
            field.text = text;
            return "";
        }

        /// <summary>An open menu screen takes the touches, as Lean Touch ignores fingers over the UI</summary>
        static bool Covered()
        {
            return MenuController.instance != null && MenuController.instance.CurrentScreen != null;
        }

        /// <summary>The active object of that name (copies from pools answer to their prefab's name)</summary>
        public static GameObject Find(string name)
        {
            return Engine.SceneObjects.FirstOrDefault(go => go.activeInHierarchy && (go.name == name || go.name == name + "(Clone)"));
        }

        /// <summary>A second of frames, in which what a touch or press started plays out</summary>
        static void Settle()
        {
            Engine.Advance(1f, Game.FrameTime);
        }
    }
}
