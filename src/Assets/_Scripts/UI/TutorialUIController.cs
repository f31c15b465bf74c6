/*
 * Shows or hides a button's GameObject to match the linked TutorialConditionChecker flag, updating
 * each time that flag changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialUIController : MonoBehaviour
{
    public TutorialConditionChecker conditionChecker;
    public Button uiButton;

    public void UpdateHandTutorial()
    {
        uiButton.gameObject.SetActive(conditionChecker.IsEnabledByCondition);
    }

    private void Awake()
    {
        conditionChecker.OnConditionChanged += UpdateHandTutorial;
    }
}
