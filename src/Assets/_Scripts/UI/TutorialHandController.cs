/*
 * Shows a hand hint while the linked TutorialConditionChecker reports its condition met, hiding it
 * first and following every change.
 */
using UnityEngine;

public class TutorialHandController : MonoBehaviour
{
    public TutorialConditionChecker conditionChecker;
    public GameObject handTutorial;

    public void UpdateHandTutorial()
    {
        handTutorial.SetActive(conditionChecker.IsEnabledByCondition);
    }

    private void Awake()
    {
        handTutorial.SetActive(false);
        conditionChecker.OnConditionChanged += UpdateHandTutorial;
    }
}
