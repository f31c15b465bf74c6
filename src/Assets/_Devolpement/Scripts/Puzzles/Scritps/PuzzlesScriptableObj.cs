/*
 * Asset listing each puzzle's category, name row, image, piece count and piece price, plus a gem
 * price. GetPinguPuzzleData uses the category id as a list index, so entries must be stored in
 * PenguinCategory order.
 */
using Google2u;
using System;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "DefaultPuzzleSO", menuName = "PuzzleSO")]
public class PinguPuzzleSO : ScriptableObject
{
    public List<PinguPuzzleData> puzzles;
    public PinguPuzzleData GetPinguPuzzleData(int categoryId)
    {
        // Throws ArgumentOutOfRangeException when categoryId is past the end of the list.
        return puzzles[categoryId];
    }
    public int puzzlePiecesGemsPrice = 3;
}

[Serializable]
public class PinguPuzzleData
{
    [SerializeField]
    public PenguinCategory puzzleCategory;
    [SerializeField]
    public Game.rowIds puzzleName;
    [SerializeField]
    public Sprite puzzleImage;
    [SerializeField]
    public int numberOfPieces;
    [SerializeField]
    public int piecePrice = 2;
}
