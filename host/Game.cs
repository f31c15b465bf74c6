using System;
using PromoServer;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
    /// <summary>
    /// Unity's part at start: a clean domain, the save file, the scenes by build index, the first scene
    /// (the intro for a new player, the park once the intro is done), then frames until the park is loaded.
    /// </summary>
    public static partial class Game
    {
        public const float FrameTime = 0.02f;

        public static void Start(string savePath)
        {
            PromoCodeServer.Stop();
            Engine.Reset(typeof(GameDataManager).Assembly);
            PlayerPrefs.FilePath = savePath;
            // the promo host that HyperNetPromo names is this machine's promo-code server
            WWW.HostMap[new Uri(HyperNetPromo.URL).Host] = PromoCodeServer.Start();

            SceneManager.RegisterScene(BootScene.BuildIndex, "Boot", BootScene.Build);
            SceneManager.RegisterScene(MainScene.BuildIndex, "Park", MainScene.Build);
            RegisterIntro();

            SceneManager.LoadScene(BootScene.BuildIndex);
            SceneManager.LoadScene(SaveManager.Instance.LoadFinishedIntro() || !HasIntro ? MainScene.BuildIndex : IntroSceneIndex);
            Engine.Advance(0.5f, FrameTime);
        }

        static bool HasIntro;
        static int IntroSceneIndex = -1;

        static partial void RegisterIntro();
    }
}
