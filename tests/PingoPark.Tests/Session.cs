using System;
using System.IO;
using System.Linq;
using System.Numerics;
using Host;
using UnityEngine;

namespace PingoPark.Tests
{
    /// <summary>A game started by the host on its own save file and played with the host's commands</summary>
    public sealed class Session
    {
        /// <summary>
        /// One temp file per session, so tests never share a save.
        /// </summary>
        public readonly string SavePath = Path.Combine(Path.GetTempPath(), "pingopark-test-" + Guid.NewGuid().ToString("N") + ".json");

        /// <summary>Starts a new player; one who has seen the intro goes straight to the park</summary>
        public Session(bool introDone = true)
        {
            if (introDone)
            {
                // The flag is written to this session's file before Game.Start reads it.
                PlayerPrefs.FilePath = SavePath;
                PlayerPrefs.SetInt("FinishedIntro", 1);
                PlayerPrefs.Save();
            }
            Game.Start(SavePath);
        }

        /// <summary>Runs the commands one after the other and gives what the last one printed</summary>
        public string Run(params string[] commands)
        {
            // With no commands, the result is null.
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
            // Quits before switching files, so the running game writes its save first.
            Commands.Run("quit");
            PlayerPrefs.FilePath = SavePath;
            changeSave();
            // Writes the test's changes to the file before the game starts and reads it.
            PlayerPrefs.Save();
            Game.Start(SavePath);
        }

        /// <summary>
        /// A player who comes back to a saved park at that batch, its countdown at batchTime, with these gems;
        /// changeSave may change the batch before it is saved, and anything else in the save
        /// </summary>
        public static Session AtBatch(int batch, float batchTime = 600, int gems = 0, Action<Batch> changeSave = null)
        {
            Session game = new Session();
            game.Restart(() =>
            {
                // currentKeyBatch is 2 above batch 15, 1 above batch 5, otherwise 0 (batch 7 gives
                // 1); maxBatchTime equals batchTime, so the countdown starts full.
                Batch saved = new Batch { currentBatch = batch, currentKeyBatch = batch > 15 ? 2 : batch > 5 ? 1 : 0, batchTime = batchTime, maxBatchTime = batchTime };
                PlayerPrefs.SetInt("CurrentDiamonds", gems);
                // Runs before SaveCurrentBatch, so its changes to the batch are saved.
                changeSave?.Invoke(saved);
                SaveManager.Instance.SaveCurrentBatch(saved);
            });
            return game;
        }

        /// <summary>Saves the world with these coins, the best penguin found, and penguins of these orders on the first floaties</summary>
        public static void SaveWorld(int coins, int maxOrder, params int[] orders)
        {
            // Each order adds 2^order: orders 1, 1, 3 give 2 + 2 + 8 = 12.
            BigInteger value = orders.Aggregate(BigInteger.Zero, (sum, order) => sum + BigInteger.Pow(2, order));
            PlayerPrefs.SetString("WorldsData", "{\"worlds\":[{\"IdWorld\":0,\"IsUnlocked\":true,\"CoinsData\":{\"totalCoins\":" + coins
                + "},\"PenguinsData\":{\"gridPenguinsValue\":\"" + value + "\",\"maxGridPenguinsValue\":\"" + value + "\",\"arrivedPenguinsValue\":\"" + value
                + "\",\"maxUnlockedPenguinOrder\":" + maxOrder + ",\"maxUnlockedCategory\":" + Math.Max(0, maxOrder / 5) + "},\"RoomData\":{\"mergeBases\":["
                + string.Join(",", orders.Select(o => "{\"bought\":true,\"hasMergeable\":true,\"mergeableOrder\":" + o + "}")) + "]}}]}");
        }

        /// <summary>What the engine caught from the game's code since the start</summary>
        public string Errors
        {
            get { return string.Join("\n", Engine.Exceptions); }
        }
    }
}
