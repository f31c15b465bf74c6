/*
 * Describes one puzzle piece by its index and whether it is unlocked. The comparer treats pieces
 * with the same index as equal; PinguPuzzle uses it to remove pending pieces from the locked ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PuzzlePiece
{
    [SerializeField]
    public int index;
    [SerializeField]
    public bool isUnlocked;
}

class PuzzlePieceComparer : IEqualityComparer<PuzzlePiece>
{
    //By value Comparison 
    public bool Equals(PuzzlePiece firstPiece, PuzzlePiece secondPiece)
    {
        return firstPiece.index == secondPiece.index;
    }

    public int GetHashCode(PuzzlePiece obj)
    {
        if (obj == null)
        {
            return 0;
        }

        // Both terms use index, so the hash depends on index alone, matching Equals.
        unchecked { return (obj.index.GetHashCode() * 397) ^ obj.index.GetHashCode(); }
    }
}
