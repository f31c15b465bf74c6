/*
 * Spreads a row's transforms evenly along local x, centred on zero, at a given separation.
 */
using UnityEngine;

public class MergeRowController : MonoBehaviour
{
    public Transform[] transformReferences;

    public void UpdateSeparation(float separation)
    {
        if (transformReferences == null || transformReferences.Length == 0)
            return;
        
        Vector3 startingPosition = Vector3.zero;
        // Even counts shift by half a step to stay centred: 4 transforms at 2 give -3, -1, 1, 3; 3
        // transforms give -2, 0, 2.
        int middleIndex = transformReferences.Length / 2;
        
        if (transformReferences.Length % 2 == 0)
        {
            startingPosition += Vector3.left * separation * middleIndex + Vector3.right * (separation / 2.0f);
        }
        else
        {
            startingPosition += Vector3.left * separation * middleIndex;
        }
        
        for (int i = 0; i < transformReferences.Length; i++)
        {
            if (transformReferences[i] != null)
            {
                transformReferences[i].localPosition = startingPosition + (Vector3.right * separation * i);
            }
        }
    }
}
