/*
 * Checks how puzzle pieces move from missing to pending to unlocked, on PuzzleData filled from the
 * PinguPuzzleSO asset. GetRandomUnfinishedPuzzleByCategory offers a category's puzzle only while
 * it still has a piece that is neither pending nor unlocked. The counts are read back through
 * PuzzleData.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>
    /// Puzzle pieces: drawn as pending and unlocked (the game's ten puzzles of nine pieces)
    /// </summary>
    public class PuzzleRulesTests
    {
        /// <summary>
        /// Builds the puzzle state from the asset with no piece pending, as the count of 9 after
        /// nine draws requires.
        /// </summary>
        private static PuzzleData LoadPuzzles()
        {
            PuzzleData puzzleData = new PuzzleData();
            puzzleData.InitPuzzles(Resources.Load<PinguPuzzleSO>("Puzzles/PuzzlesData"));
            return puzzleData;
        }

        [Fact]
        public void APendingPieceIsNotDrawnAgainAndAPuzzleWithEveryPiecePendingIsNotOffered()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            PuzzleData puzzleData = LoadPuzzles();
            PinguPuzzle puzzle = puzzleData.GetPuzzleByCategory(PenguinCategory.Hardworking);
            HashSet<int> drawn = new HashSet<int>();

            // Nine draws cover the puzzle's nine pieces. HashSet.Add returns false on a repeat, so
            // an index drawn twice fails the test.
            for (int i = 0; i < 9; i++)
            {
                Assert.Same(puzzle, puzzleData.GetRandomUnfinishedPuzzleByCategory(PenguinCategory.Hardworking));
                PuzzlePiece piece = puzzle.GetRandomMissingPuzzlePiece();
                Assert.True(drawn.Add(piece.index));
                puzzle.SetPendingPiece(piece);
            }

            Assert.Equal(9, puzzleData.GetPendingPiecesAmount());
            Assert.True(puzzle.CanNotifyPendingPieces());
            // With all nine pieces pending, none is left to draw, so the category offers no
            // puzzle.
            Assert.Null(puzzleData.GetRandomUnfinishedPuzzleByCategory(PenguinCategory.Hardworking));
        }

        [Fact]
        public void UnlockingMovesAPieceFromPendingToUnlockedAndThePuzzleIsFinishedWhenAllAre()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            PuzzleData puzzleData = LoadPuzzles();
            PinguPuzzle puzzle = puzzleData.GetPuzzleByCategory(PenguinCategory.Babies);
            // Marks every piece pending, so the unlock below moves a pending piece rather than a
            // missing one.
            puzzle.puzzlePieces.ForEach(puzzle.SetPendingPiece);

            puzzle.UnlockPuzzlePiece(4);

            Assert.Equal(8, puzzleData.GetPendingPiecesAmount());
            Assert.Equal(1, puzzleData.GetUnlockedPiecesAmount());
            Assert.False(puzzle.IsPuzzleFinished());
            // every piece is pending or unlocked: none is left to draw
            Assert.Null(puzzleData.GetRandomUnfinishedPuzzleByCategory(PenguinCategory.Babies));

            // Unlocks every index from 0 to 8, including index 4, which was unlocked above.
            for (int i = 0; i < 9; i++)
            {
                puzzle.UnlockPuzzlePiece(i);
            }

            Assert.True(puzzle.IsPuzzleFinished());
            // A finished puzzle has no pending piece left, so it no longer asks to notify.
            Assert.False(puzzle.CanNotifyPendingPieces());
            Assert.Equal(1, puzzleData.GetFinishedPuzzlesAmount());
            Assert.Null(puzzleData.GetRandomUnfinishedPuzzleByCategory(PenguinCategory.Babies));
        }
    }
}
