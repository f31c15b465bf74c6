using UnityEngine;
using static Host.Kit;

namespace Host
{
    /// <summary>
    /// Build index 3: a new player's intro. The first cinematic, the gameplay (eight floaties with eggs to
    /// merge) and the second cinematic; each cinematic's animation ends in the IntroManager's call.
    /// </summary>
    public static class IntroScene
    {
        public const int BuildIndex = 3;
        const float CinematicLength = 5f;

        public static GameObject First;
        public static GameObject Gameplay;
        public static GameObject Second;
        public static PinguEggBase[] Floaties;

        public static void Build()
        {
            GameObject camera = Obj("Main Camera");
            camera.transform.position = new Vector3(0, 0, -10);
            Add<Camera>(camera);
            Add<ParticleManager>("ParticleManager", null);

            AssetReferenceWorldSO world = Set(new AssetReferenceWorldSO(), "m_AssetGUID", "Worlds/IntroWorld");
            Set(Add<IntroDataManager>("IntroDataManager", null), "introWorldAssetReference", world);
            EggSO[] eggs = new EggSO[4];
            for (int order = 0; order < eggs.Length; order++)
            {
                eggs[order] = Load<EggSO>("Eggs/Egg" + order);
            }
            Set(Add<PinguEggsManager>("PinguEggsManager", null), "eggsData", eggs);

            First = Cinematic("FirstIntro", nameof(IntroManager.OnFinishFirstCinematic));
            Gameplay = Obj("Gameplay");
            Gameplay.SetActive(false);
            GameObject grid = Obj("IntroGrid", Gameplay.transform);
            Floaties = new PinguEggBase[8];
            for (int i = 0; i < Floaties.Length; i++)
            {
                Floaties[i] = MainScene.Base<PinguEggBase>("IntroFloatie" + i, grid.transform, -3 + 2 * (i % 4), -2 * (i / 4));
            }
            MergeGridController controller = Add<MergeGridController>(grid);
            Set(controller, "gridBases", Floaties);
            Set(controller, "IsIntroScene", true);
            Second = Cinematic("SecondIntro", nameof(IntroManager.OnFinishSecondCinematic));

            IntroManager intro = Add<IntroManager>("IntroManager", null);
            Set(intro, "FirstIntroGameobject", First);
            Set(intro, "GameplayGameobject", Gameplay);
            Set(intro, "SecondIntroGameobject", Second);
        }

        /// <summary>A cinematic that plays when shown and calls the IntroManager at its end</summary>
        static GameObject Cinematic(string name, string end)
        {
            GameObject go = Obj(name);
            Add<IntroCinematic>(go);
            Animator(go, Clip(name, CinematicLength, CinematicLength, end)).defaultState = name;
            go.SetActive(false);
            return go;
        }
    }

    /// <summary>Passes a cinematic's end to the IntroManager, as a timeline's signal receiver does in Unity</summary>
    public class IntroCinematic : MonoBehaviour
    {
        void OnFinishFirstCinematic()
        {
            IntroManager.Instance.OnFinishFirstCinematic();
        }

        void OnFinishSecondCinematic()
        {
            IntroManager.Instance.OnFinishSecondCinematic();
        }
    }
}
