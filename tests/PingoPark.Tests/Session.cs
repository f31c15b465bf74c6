using System;
using System.IO;
using Host;
using UnityEngine;

namespace PingoPark.Tests
{
    /// <summary>A game started by the host on its own save file and played with the host's commands</summary>
    public sealed class Session
    {
        public readonly string SavePath = Path.Combine(Path.GetTempPath(), "pingopark-test-" + Guid.NewGuid().ToString("N") + ".json");

        /// <summary>Starts a new player; one who has seen the intro goes straight to the park</summary>
        public Session(bool introDone = true)
        {
            if (introDone)
            {
                PlayerPrefs.FilePath = SavePath;
                PlayerPrefs.SetInt("FinishedIntro", 1);
                PlayerPrefs.Save();
            }
            Game.Start(SavePath);
        }

        /// <summary>Runs the commands one after the other and gives what the last one printed</summary>
        public string Run(params string[] commands)
        {
            string output = null;
            foreach (string command in commands)
            {
                output = Commands.Run(command);
            }
            return output;
        }

        public string Show()
        {
            return Commands.Run("show");
        }

        /// <summary>Quits and starts again on the same save, as a player who comes back</summary>
        public void Restart()
        {
            Restart(() => { });
        }

        /// <summary>Quits, changes the save as the test says (PlayerPrefs, SaveManager), and starts again on it</summary>
        public void Restart(Action changeSave)
        {
            Commands.Run("quit");
            PlayerPrefs.FilePath = SavePath;
            changeSave();
            PlayerPrefs.Save();
            Game.Start(SavePath);
        }

        /// <summary>What the engine caught from the game's code since the start</summary>
        public string Errors
        {
            get { return string.Join("\n", Engine.Exceptions); }
        }
    }
}
