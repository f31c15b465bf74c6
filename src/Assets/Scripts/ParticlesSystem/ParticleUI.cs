/*
 * Animates a pooled UI particle to a target object found by name, then returns it to its pool and
 * runs an optional finish callback. MoveToTarget flies the particle to the target and shrinks it
 * on the way. MoveAndScaleToCenter first grows it at the world origin, then flies it to the target
 * while shrinking it back. Either path ends in OnCompleteScale, which is the only place the object
 * is despawned.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using Google2u;

public class ParticleUI : MonoBehaviour
{
    public bool speedBased;
    public float timeMoveAnimation = 0.5f;
    public float timeScaleAnimation = 0.5f;

    public Ease easePositionAnimation = Ease.InBack;
    public Ease easeScaleAnimation = Ease.InQuint;

    public Vector3 normalScale;
    public string targetName;
    private Transform _targetTransform;
    public string poolKeyName;

    private Vector3 targetPosition;

    private System.Action myFinishCallback;

    public Transform TargetTransform
    {
        get
        {
            // The target is looked up once and cached. targetName must name an active object when
            // first read, or Find returns null and .transform throws.
            if (_targetTransform == null)
            {
                _targetTransform = GameObject.Find(targetName).transform;
            }
            return _targetTransform;
        }
    }

    public Text myText;

    public float timeScalingToCenter = 0.5f;
    public float maximumScaleToCenter = 4.0f;
    public float scaleToCenterDelay = 0.5f;


    private void OnEnable()
    {
        // Pooled objects are reused, so the scale is reset every time the particle is enabled.
        gameObject.transform.localScale = normalScale;
    }

    public void MoveToTarget()
    {
        gameObject.transform.localScale = normalScale;
        targetPosition = TargetTransform.position;
        gameObject.transform.DOMove(targetPosition, timeMoveAnimation).SetEase(easePositionAnimation).SetSpeedBased(speedBased);
        
        // Despawning is tied to this scale tween, so if timeScaleAnimation is shorter than
        // timeMoveAnimation, the particle vanishes before it reaches the target.
        gameObject.transform.DOScale(new Vector3(normalScale.x / 2.0f, normalScale.y / 2.0f, normalScale.z / 2.0f), timeScaleAnimation).SetEase(easeScaleAnimation).SetSpeedBased(speedBased).OnComplete(OnCompleteScale);
    }

    public void MoveAndScaleToCenter()
    {
        var moveTween = gameObject.transform.DOMove(Vector3.zero, timeScalingToCenter).SetEase(Ease.OutCubic).SetDelay(scaleToCenterDelay);
        var scaleTween = gameObject.transform.DOScale(Vector3.one * maximumScaleToCenter, timeScalingToCenter).SetDelay(scaleToCenterDelay).SetEase(Ease.OutCubic).OnComplete(OnScaleToCenterFinish);

    }

    void OnScaleToCenterFinish()
    {
        targetPosition = TargetTransform.position;
        var moveTween = gameObject.transform.DOMove(targetPosition, timeScalingToCenter).SetEase(Ease.InCubic);
        // Dividing by maximumScaleToCenter undoes the growth; for example, scale 4 with the
        // default maximum of 4 returns to 1.
        var scaleTween = gameObject.transform.DOScale(new Vector3(gameObject.transform.localScale.x / maximumScaleToCenter, gameObject.transform.localScale.y / maximumScaleToCenter, gameObject.transform.localScale.z / maximumScaleToCenter), timeScalingToCenter).SetEase(Ease.InCubic).OnComplete(OnCompleteScale);
    }

    void OnCompleteScale()
    {
        // Deactivating fires OnDisable, which kills any tween still running, such as the move
        // tween when the scaling ends first.
        gameObject.SetActive(false);

        gameObject.transform.localScale = normalScale;

        Singleton<PoolManager>.Instance.Pools[poolKeyName].Despawn(gameObject);

        // When destroyed, execute finish callback
        myFinishCallback?.Invoke();
    }

    public void SetFinishCallback(System.Action callback)
    {
        myFinishCallback = callback;
    }

    public void SetUIText(string text)
    {
        if (myText != null)
        {
            myText.text = text;
        }
    }

    private void OnDisable()
    {
        gameObject.transform.DOKill();
    }
}
