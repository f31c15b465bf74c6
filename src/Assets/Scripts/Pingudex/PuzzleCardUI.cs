/*
 * Shows the puzzle for one penguin category. SetCategoryPuzzle loads the puzzle state and its
 * static data, binds each piece widget and marks pending pieces. It then calls UpdatePage to paint
 * the counters, the buy option and the paging arrows. The arrow and buy handlers all end by
 * calling SetCategoryPuzzle again, so the whole card is rebuilt from PuzzleController after each
 * change. Paging is bounded by the highest unlocked category passed in.
 */
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;
using Utility.StringExtentions;
using Debug = UnityEngine.Debug;
using Vector3 = UnityEngine.Vector3;

public class PuzzleCardUI : MenuScreen {
    public Text puzzleNameText;
    public Text puzzleCounter;
    public GameObject buyPuzzlePieceGo;
    public Image puzzleImage;
    public Button leftButton;
    public Button rightButton;
    public PuzzlePieceUI[] piecesUI;

    private PinguPuzzle myPuzzle;
    public PinguPuzzleData myPuzzleData;
    private PenguinCategory maxUnlockedCategory;
    
    public override MenuScreenId ScreenId => MenuScreenId.PuzzleCardUI;

    public void SetCategoryPuzzle(PenguinCategory category, PenguinCategory maxUnlockedCategory)
    {
        myPuzzle = PuzzleController.instance.PuzzleData.GetPuzzleByCategory(category);
        myPuzzleData = PuzzleController.instance.pinguPuzzleSO.GetPinguPuzzleData(myPuzzle.puzzleId);
        this.maxUnlockedCategory = maxUnlockedCategory;

        puzzleNameText.text = LocalizeText.GetTextOnRow(myPuzzleData.puzzleName);
        puzzleImage.sprite = myPuzzleData.puzzleImage;

        foreach (var piece in myPuzzle.puzzlePieces)
        {
            piecesUI[piece.index].SetPieceData(piece, myPuzzle);
        }
        // Pending marks are applied after SetPieceData because SetPieceData clears the pending
        // flag; swapping the two loops would lose them.
        foreach (var piece in myPuzzle.pendingPieces)
        {
            piecesUI[piece.index].SetPending();
        }
        Debug.Log("Puzzle pieces: " + myPuzzle.puzzlePieces.ExtendedToString());
        UpdatePage();
    }

    public void OnClickLeftButton()
    {
        // Categories are stepped through by their enum values; UpdatePage hides this button on
        // category 0 and the right button on the highest unlocked category.
        int categoryIndex = (int)myPuzzleData.puzzleCategory;
        categoryIndex--;
        SetCategoryPuzzle((PenguinCategory)categoryIndex, maxUnlockedCategory);
    }

    public void OnClickRightButton()
    {
        int categoryIndex = (int)myPuzzleData.puzzleCategory;
        categoryIndex++;
        SetCategoryPuzzle((PenguinCategory)categoryIndex, maxUnlockedCategory);
    }

    public void OnClickBuyPuzzlePiece()
    {
        // Gems are taken only after the check passes, and the card is then rebuilt so the newly
        // pending piece appears. Without enough gems, the in-app store opens instead.
        if (CurrencyManager.Instance.HasEnoughGems(myPuzzleData.piecePrice))
        {
            int piecePrice = myPuzzleData.piecePrice;
            CurrencyManager.Instance.RemoveGems(piecePrice);
            PuzzleController.instance.SetRandomPiecePending(myPuzzleData.puzzleCategory, true);
            SetCategoryPuzzle(myPuzzleData.puzzleCategory, maxUnlockedCategory);
        }
        else
        {
            MenuController.instance.ShowSubScreen(MenuScreenId.InAppStoreUI, 0.1f, true);
        }
    }

    public void UpdatePage()
    {
        int categoryIndex = (int)myPuzzleData.puzzleCategory;
        // An out-of-range category logs an error and leaves the page as it was, so counters,
        // pieces and arrows are not refreshed.
        if (categoryIndex < 0 || categoryIndex > (int)maxUnlockedCategory)
        {
            Debug.LogError("Current category index: " + categoryIndex + ", category name: " + myPuzzleData.puzzleCategory + " cant be less than 0 or more than max unlocked category: " + (int)maxUnlockedCategory);
            return;
        }
        puzzleCounter.text = myPuzzle.UnlockedPiecesCount + "/" + myPuzzle.PiecesCount;
        if (myPuzzle.HasRemainigPieces()) buyPuzzlePieceGo.SetActive(true);
        else buyPuzzlePieceGo.SetActive(false);
        foreach (var pieceUI in piecesUI)
        {
            pieceUI.UpdateUI();
        }

        if ((int)myPuzzleData.puzzleCategory == 0) leftButton.gameObject.SetActive(false);
        else leftButton.gameObject.SetActive(true);

        if (myPuzzleData.puzzleCategory == maxUnlockedCategory) rightButton.gameObject.SetActive(false);
        else rightButton.gameObject.SetActive(true);
    }
}
