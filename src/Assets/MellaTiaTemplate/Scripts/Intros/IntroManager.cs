/*
 * Runs a three-stage intro (first cinematic, gameplay section, second cinematic) by switching
 * three scene objects on and off. Awake hides all three and waits for IntroDataManager's
 * end-of-loading event. The FinishedIntroState that IntroDataManager holds at that moment decides
 * which object appears first. Each OnFinish call stores its stage in IntroDataManager and then
 * re-evaluates the state. Finishing the second cinematic saves the intro as done and swaps scenes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroManager : Singleton<IntroManager>
{
    private AsyncOperation loadingOperation;

    [SerializeField] private GameObject FirstIntroGameobject;
    [SerializeField] private GameObject GameplayGameobject;
    [SerializeField] private GameObject SecondIntroGameobject;

    #region Public members to manage Animations
    public void InitializeIntroScene()
    {
        EvaluateFinishedIntroState(Singleton<IntroDataManager>.Instance.finishedIntroState);
    }

    public void OnFinishFirstCinematic()
    {
        StartCoroutine(AnimateFinishCinematic(FinishedIntroState.FirstCinematic));
    }

    public void OnFinishGameplayCinematic()
    {
        StartCoroutine(AnimateFinishCinematic(FinishedIntroState.Gameplay));
    }

    public void OnFinishSecondCinematic()
    {
        StartCoroutine(AnimateFinishCinematic(FinishedIntroState.SecondCinematic));
    }
    #endregion

    #region FinishStuff
    private void FinishIntro()
    {
        SaveManager.Instance.SaveFinishedIntro(true);
        StartCoroutine(LoadLoadingScreen());
    }

    private IEnumerator LoadLoadingScreen()
    {
        // Loads build index 1 additively, then waits for the operation to pass 0.9 and for the
        // second loaded scene slot to report loaded before making that scene active.
        loadingOperation = SceneManager.LoadSceneAsync(1, LoadSceneMode.Additive);
        while (loadingOperation.progress < 0.9f) yield return null;
        while (!SceneManager.GetSceneAt(1).isLoaded) yield return null;

        SceneManager.SetActiveScene(SceneManager.GetSceneAt(1));

        yield return null; // Wait for the scene to set as scene active

        // Build index 3 is unloaded only after the new scene has been active for one frame.
        SceneManager.UnloadSceneAsync(3);
    }

    private IEnumerator AnimateFinishCinematic(FinishedIntroState finishedIntroState)
    {
        Singleton<IntroDataManager>.Instance.finishedIntroState = finishedIntroState;

        // Only the gameplay stage lingers, for five seconds, before the next object is shown;
        // finished cinematics switch at once.
        if (finishedIntroState == FinishedIntroState.Gameplay)
        {
            yield return new WaitForSeconds(5f);
        }

        EvaluateFinishedIntroState(finishedIntroState);
    }
    #endregion

    private void EvaluateFinishedIntroState(FinishedIntroState finishedIntroState)
    {
        switch (finishedIntroState)
        {
            case FinishedIntroState.None:
                FirstIntroGameobject.SetActive(true);
                break;
            case FinishedIntroState.FirstCinematic:
                FirstIntroGameobject.SetActive(false);
                GameplayGameobject.SetActive(true);
                break;
            // The gameplay object stays visible under the second intro; it is hidden only when the
            // second cinematic finishes.
            case FinishedIntroState.Gameplay:
                SecondIntroGameobject.SetActive(true);
                break;
            case FinishedIntroState.SecondCinematic:
                GameplayGameobject.SetActive(false);

                FinishIntro();
                break;
        }
    }

    private void Awake()
    {
        FirstIntroGameobject.gameObject.SetActive(false);
        GameplayGameobject.gameObject.SetActive(false);
        SecondIntroGameobject.gameObject.SetActive(false);

        IntroDataManager.OnEndLoadingIntro += OnEndLoadingIntro;
    }

    void OnEndLoadingIntro()
    {
        // Manage animation 
        InitializeIntroScene();
    }
}
