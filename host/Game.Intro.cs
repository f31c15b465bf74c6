using UnityEngine.SceneManagement;

namespace Host
{
    public static partial class Game
    {
        static partial void RegisterIntro()
        {
            SceneManager.RegisterScene(IntroScene.BuildIndex, "Intro", IntroScene.Build);
            HasIntro = true;
            IntroSceneIndex = IntroScene.BuildIndex;
        }
    }
}
