/*
 * Category asset pairing a PenguinCategory value with a Penguins row key.
 */
using Google2u;
using UnityEngine;

[CreateAssetMenu(fileName = "DefaultCategory", menuName = "PenguinsData/Category", order = 5)]
public class PenguinCategorySO : ScriptableObject
{
    public PenguinCategory categoryId;
    public Penguins.rowIds categoryNameKey;
    
}
