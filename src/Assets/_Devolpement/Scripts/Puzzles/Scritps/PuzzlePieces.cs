using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// remainingPieces is a separate counter, lowered only by ReduceRemainigPieces and never by
/// unlocking.
/// </summary>
[Serializable]
public class PinguPuzzle
{
    [SerializeField]
    public int puzzleId;
    [SerializeField]
    public int remainingPieces;
    [SerializeField]
    public List<PuzzlePiece> puzzlePieces = new List<PuzzlePiece>();
    [SerializeField]
    public List<PuzzlePiece> pendingPieces = new List<PuzzlePiece>();

    /// <summary>
    /// Generate all puzzle pieces and set them as false
    /// </summary>
    public void GeneratePuzzlePieces(int numberOfPieces)
    {
        // Indexes run from 0 to numberOfPieces - 1, so a piece's index equals its list position.
        for (int i = 0; i < numberOfPieces; i++)
        {
            PuzzlePiece puzzlePiece = new PuzzlePiece();
            puzzlePiece.index = i;
            puzzlePieces.Add(puzzlePiece);
        }

        remainingPieces = numberOfPieces;
    }

    #region PiecesState

    /// <summary>
    /// Unlocks the specific Puzzle index as found, mark it as true
    /// </summary>
    public void UnlockPuzzlePiece(int puzzleIndex)
    {
        // With no matching pending piece, Find gives null and nothing is removed.
        var pieceToErase = pendingPieces.Find(x => x.index == puzzleIndex);

        if (pendingPieces.Contains(pieceToErase))
        {
            pendingPieces.Remove(pieceToErase);
        }

        // Throws if no piece has this index.
        puzzlePieces.Find(x => x.index == puzzleIndex).isUnlocked = true;
    }

    /// <summary>
    /// Set a specific puzzle piece as pending, intented to be shown in the UI for feedback
    /// </summary>
    public void SetPendingPiece(PuzzlePiece puzzlePiece)
    {
        pendingPieces.Add(puzzlePiece);
    }

    /// <summary>
    /// Indicates if the current puzzle is completed
    /// </summary>
    public bool IsPuzzleFinished()
    {
        return puzzlePieces.All(x => x.isUnlocked);
    }

    /// <summary>
    /// Indicates if the current puzzle still needs unlocking
    /// </summary>
    public bool HasPendingPieces()
    {
        // True while some piece is neither unlocked nor pending; for example, 10 pieces with 3
        // unlocked and 6 pending gives 9 < 10.
        return pendingPieces.Count + UnlockedPiecesCount < puzzlePieces.Count;
    }

    public bool CanNotifyPendingPieces()
    {
        return pendingPieces.Count > 0;
    }

    #endregion PiecesState

    #region PiecesQueries
    /// <summary>
    /// Gets a list of all locked puzzles in the current puzzle
    /// Does not include puzzles that have been recently found and are still displaying pending
    /// </summary>
    private List<PuzzlePiece> GetMissingPuzzlePieces()
    {
        PuzzlePieceComparer comparer = new PuzzlePieceComparer();
        // Except also removes duplicate indexes from the result.
        return puzzlePieces.FindAll(x => !x.isUnlocked)
                                 .Except(pendingPieces, comparer)
                                 .ToList();
    }

    /// <summary>
    /// Gets a missing puzzle not yet unlocked or currently pending
    /// </summary>
    public PuzzlePiece GetRandomMissingPuzzlePiece()
    {
        List<PuzzlePiece> missingPieces = GetMissingPuzzlePieces();

        // An empty list gives index 0 and throws, so callers must first check that a piece is
        // missing.
        int randomIndex = UnityEngine.Random.Range(0, missingPieces.Count);

        return missingPieces[randomIndex];
    }

    public PuzzlePiece GetPuzzlePieceByIndex(int index)
    {
        // Position and index match only because GeneratePuzzlePieces numbers the pieces in order.
        return puzzlePieces[index];
    }

    #endregion PiecesQueries

    #region Pieces Management

    public void ReduceRemainigPieces()
    {
        remainingPieces -= 1;
        // Clamped, so extra reductions keep the value at 0.
        if (remainingPieces < 0)
        {
            remainingPieces = 0;
        }
    }

    public bool HasRemainigPieces()
    {
        return remainingPieces > 0;
    }

    #endregion Pieces Management

    #region Getters

    public int UnlockedPiecesCount 
    {
        get 
        {
            return puzzlePieces.Count(piece => piece.isUnlocked);
        } 
    }

    public int PiecesCount
    {
        get
        {
            return puzzlePieces.Count;
        }
    }
    #endregion Getters
}
