/*
 * Flies a seagull along a fixed curved path when the seagull controller raises its activate event,
 * and lets the player tap it for an ad. The bird ends hidden and back at the first path point,
 * either when the tween completes or when the tap is released.
 */
using DG.Tweening;
using Lean.Touch;
using UnityEngine;

public class SeagullBehaviour : LeanSelectableBehaviour
{
    public GameObject seagullObject;
    public Transform[] _pathTransform;
    public LeanSelectable mySelectable;

    public float animationTime = 10;

    private Vector3[] _path;
    /// <summary>
    /// The path transforms' positions are copied once, on first read, so later moves of those
    /// transforms are not picked up.
    /// </summary>
    private Vector3[] Path
    {
        get{
            if (_path == null)
            {
                _path = new Vector3[_pathTransform.Length];
                
                for (int i = 0; i < _pathTransform.Length; i++)
                {
                    Path[i] = _pathTransform[i].position;
                }
            }
            return _path;
        }}

    void Start()
    {
        SeagullController.instance.SeagullActivate += InitFollowPath;
        seagullObject.SetActive(false);
    }

    private void InitFollowPath()
    {
        PlaySeagullSound();
        seagullObject.SetActive(true);
        // Killing any running tween first means a new activation restarts the flight from the
        // first point instead of stacking tweens.
        seagullObject.transform.DOKill();
        seagullObject.transform.position = Path[0];
        seagullObject.transform.DOPath(Path, animationTime, PathType.CatmullRom, PathMode.Sidescroller2D, 15, Color.green).SetEase(Ease.Linear).OnComplete(OnCompletePath);
    }

    private void PlaySeagullSound()
    {
        AudioController.instance.PlaySound("flying_seagull");
    }

    void OnCompletePath()
    {
        ResetSeagull();
    }

    void ResetSeagull()
    {
        seagullObject.SetActive(false);
        seagullObject.transform.DOKill();
        seagullObject.transform.position = Path[0];
    }

    protected override void OnSelectUp(LeanFinger finger)
    {
        if (finger.Tap)
        {
            AdsController.Instance.SeagullAD();
        }
        ResetSeagull();
        mySelectable.Deselect();
    }
}
