/*
 * A ScriptableObject asset that holds the credit entries along with line spacing, duration and
 * vertical offset settings for the credits.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "DefaultFishermanData", menuName = "CreditsData")]
public class CreditsData : ScriptableObject {
    public CreditsInfo[] creditsInfo;
    public int descriptionLineSeparation = 2;
    public float creditsTime = 10f;
    public float yOffset = 2f;
}
