/*
 * Spawns pooled particle objects by pool key, either in world space or parented under a UI
 * RectTransform. SpawnBunchOfParticles starts a coroutine that creates one UI particle per frame
 * and pushes each one to a nearby burst point with DOTween. It then hands each particle to
 * ParticleUI, which flies it to its target or scales it up in the center first. Only the first
 * particle of a bunch carries the completion callback and plays the coin or gem sound.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
using Google2u;

public class ParticleManager : MonoBehaviour
{
    public static ParticleManager instance;
    // Use this for initialization
    void Awake()
    {
        instance = this;
    }

    public void GenerateParticle (string particleKey)
    {
        GenerateParticle(particleKey, Vector3.zero);
    }

    public void GenerateParticle (string particleKey, Vector3 position)
    {
        var go = Singleton<PoolManager>.Instance.GetPrefabPool(particleKey).Spawn();
        go.transform.position = position;
    }

    public GameObject GenerateParticle(string particleKey, Vector3 position, Vector3 scale)
    {
        var go = Singleton<PoolManager>.Instance.GetPrefabPool(particleKey).Spawn();
        go.transform.position = position;
        go.transform.localScale = scale;
        return go;
    }

    public GameObject GenerateUIParticle(string particleKey, RectTransform transformReference, Vector3 position, bool fromWorldPosition, bool useLocal = false)
    {
        // The pooled object is spawned at the raw position first, and the code below replaces that
        // position once the parent is set.
        var go = Singleton<PoolManager>.Instance.GetPrefabPool(particleKey).Spawn(position, Quaternion.identity);
        Vector3 newPosition = Vector3.zero;

        if (transformReference == null)
        {
            // When no reference is given, the particle is parented under the object named
            // HomePageUI, which must exist and carry a RectTransform.
            transformReference = GameObject.Find("HomePageUI").GetComponent<RectTransform>();
        }

        if (fromWorldPosition)
        {
            // A world position is projected to the screen with the main camera and then back onto
            // the reference rectangle's plane, so the particle lines up with the world object's
            // spot on the UI.
            Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(UnityEngine.Camera.main, position);

            RectTransformUtility.ScreenPointToWorldPointInRectangle(transformReference, screenPos, UnityEngine.Camera.main, out newPosition);
        }
        else
        {
            newPosition = position;
        }

        // worldPositionStays is false, so the spawn position is dropped when parenting, and the
        // position set next is the one that counts.
        go.transform.SetParent(transformReference, false);

        if (useLocal)
        {
            go.transform.localPosition = newPosition;
        }
        else
        {
            go.transform.position = newPosition;
        }
        go.SetActive(true);

        return go;
    }

    public void SpawnBunchOfParticles(int amount, string particleKey, RectTransform transformReference, Vector3 spawnPosition, bool fromWorldPosition, bool useLocal = false, System.Action OnComplete = null, bool moveAndScaleToCenter = false, string textParticle = "")
    {
        StartCoroutine(SpawnBunchOfParticlesCoroutine(amount, particleKey, transformReference, spawnPosition, fromWorldPosition, useLocal, OnComplete, moveAndScaleToCenter, textParticle));
    }

    // The parameter names of the callers written for other versions, mapped onto the method above
    public void SpawnBunchOfParticles(int amount, string particleKey, RectTransform transformReference, Vector3 spawnPosition, System.Action onCompleteCallback = null, System.Action callback = null, System.Action onUnitedCallback = null, string conText = "", bool collectWhenFinished = true, bool isCosmetic = false, bool isWorldSpace = false, bool reverseSpawn = false, bool bounce = false)
    {
        // isWorldSpace is inverted into fromWorldPosition, and the first non-null of the three
        // callbacks is used. reverseSpawn selects the move-and-scale-to-center path, and conText
        // becomes the particle text.
        SpawnBunchOfParticles(amount, particleKey, transformReference, spawnPosition, !isWorldSpace, false, onCompleteCallback ?? callback ?? onUnitedCallback, reverseSpawn, conText);
    }

    IEnumerator SpawnBunchOfParticlesCoroutine(int amount, string particleKey, RectTransform transformReference, Vector3 position, bool fromWorldPosition, bool useLocal = false, System.Action OnComplete = null, bool moveAndScaleToCenter = false, string textParticle = "")
    {
        bool first = true;

        // When amount is zero or less, the loop never runs, so OnComplete is never called.
        for (int i = 0; i < amount; i++)
        {
            // The burst target is a random point within one world unit of the particle, or the
            // particle's own position in center mode.
            Vector3 targetPosition = moveAndScaleToCenter ? Vector3.zero : (Vector3)(Random.insideUnitCircle);
            GameObject go = GenerateUIParticle(particleKey, transformReference, position, fromWorldPosition, useLocal);
            targetPosition += go.transform.position;
            ParticleUI particle = go.GetComponent<ParticleUI>();
            particle.SetUIText(textParticle);
            // A bunch bursts outward over 0.5 seconds. A single particle, like center mode, moves
            // for only 0.01 seconds before its follow-up tween.
            if (amount > 1)
            {
                if (moveAndScaleToCenter)
                {
                    go.transform.DOMove(targetPosition, 0.01f).OnComplete(particle.MoveAndScaleToCenter);
                }
                else
                {
                    go.transform.DOMove(targetPosition, 0.5f).OnComplete(particle.MoveToTarget);
                }
            }
            else
            {
                if (moveAndScaleToCenter)
                {
                    go.transform.DOMove(targetPosition, 0.01f).OnComplete(particle.MoveAndScaleToCenter);
                }
                else
                {
                    go.transform.DOMove(targetPosition, 0.01f).OnComplete(particle.MoveToTarget);
                }                
            }

            // Only the first particle gets OnComplete, so with an amount of 5 the callback runs
            // when that first particle despawns, not the last one.
            particle.SetFinishCallback(first ? OnComplete : null);

            if (first)
            {
                switch (particleKey)
                {
                    case "coins_particle_ui":
                        AudioController.instance.PlaySound("money");
                        break;
                    case "gem_particle_ui":
                        AudioController.instance.PlaySound("add_gem_ui_sound");
                        break;

                    default:
                        break;
                }
            }


            first = false;
            // Yields one frame per particle, so a bunch of 5 takes 5 frames to spawn.
            yield return null;
        }

    }

}
