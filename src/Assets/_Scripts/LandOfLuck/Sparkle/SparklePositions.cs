/*
 * Pool of free sparkle anchors. UseRandomPosition removes and returns a random one, and
 * ReturnAvailablePosition adds it back. UseRandomPosition needs at least one entry, so callers
 * check HasAvailablePositions first.
 */
using System.Collections.Generic;
using UnityEngine;

public class SparklePositions : MonoBehaviour
{
    public static SparklePositions instance;
    void Awake()
    {
        instance = this;
    }

    public bool HasAvailablePositions
    {
        get { return availablePositions.Count > 0; }
    }

    public List<Transform> availablePositions = new List<Transform>();

    public Transform UseRandomPosition()
    {
        int index = Random.Range(0, availablePositions.Count);
        Transform position = availablePositions[index];
        availablePositions.RemoveAt(index);
        return position;

    }

    public void ReturnAvailablePosition(Transform position)
    {
        availablePositions.Add(position);
    }
}
