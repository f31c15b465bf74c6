/*
 * Shows one puzzle piece in one of three looks: pending (pulsing), locked, or unlocked (image
 * hidden). The card screen binds the piece with SetPieceData, may mark it with SetPending, then
 * calls UpdateUI. Tapping a pending piece unlocks it through PuzzleController and refreshes the
 * whole card.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PuzzlePieceUI : MonoBehaviour
{
    public Image pieceImage;
    [SerializeField] private bool isPending;
    private PuzzlePiece myPiece;
    private PinguPuzzle myPuzzle;
    [SerializeField] private Sprite pendingSprite;
    [SerializeField] private Sprite lockedSprite;
    private Sequence scaleSequence;

    public void OnClickPuzzlePiece()
    {
        if (isPending)
        {
            isPending = false;
            scaleSequence?.Kill();
            // The flag is cleared before the card refresh so that this piece's UpdateUI takes the
            // non-pending branch. The puzzle id is cast to the category type the controller
            // expects.
            PuzzleController.instance.UnlockPiece(myPiece.index, (PenguinCategory)myPuzzle.puzzleId);
            var cardUI = (PuzzleCardUI)MenuController.instance.GetScreenById(MenuScreenId.PuzzleCardUI);
            cardUI.UpdatePage();
            ParticleManager.instance.GenerateParticle(GlobalData.ParticleKeys.ConfettiFeedbackParticleKey, gameObject.transform.position);
        }
    }

    public void SetPending()
    {
        isPending = true;
    }

    public void SetPieceData(PuzzlePiece piece, PinguPuzzle myPuzzle)
    {
        myPiece = piece;
        this.myPuzzle = myPuzzle;
        isPending = false;
    }

    public void UpdateUI()
    {
        if (isPending)
        {
            pieceImage.sprite = pendingSprite;
            pieceImage.enabled = true;
            // Any earlier loop is killed and the scale reset before a new loop starts, so repeated
            // refreshes do not stack tweens. The loop grows to 1.1 and back, taking 0.5 seconds
            // each way, and repeats forever.
            scaleSequence?.Kill();
            transform.localScale = Vector3.one;
            scaleSequence = DOTween.Sequence();
            scaleSequence.Append(transform.DOScale(Vector3.one * 1.1f, 0.5f).SetEase(Ease.Linear));
            scaleSequence.Append(transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.Linear));
            scaleSequence.SetLoops(-1);
        }
        else
        {
            if (!myPiece.isUnlocked)
            {
                pieceImage.sprite = lockedSprite;
                pieceImage.enabled = true;
                scaleSequence?.Kill();
                transform.localScale = Vector3.one;
            }
            else
            {
                pieceImage.enabled = false;
                pieceImage.sprite = null;
                scaleSequence?.Kill();
                transform.localScale = Vector3.one;
            }
        }
    }
}
