/*
 * Calls Init on every upgrade in upgradeList at Start, then ticks them all one second at a time
 * from Update.
 */
using UnityEngine;

public class UpgradesController : Singleton<UpgradesController>
{
    const int UPDATE_SECONDS = 1;

    public UpgradeBase[] upgradeList;
    private float accumulatedTime;

    void Start()
    {
        Initialize();
    }

    void Initialize()
    {
        foreach (var item in upgradeList)
        {
            item.Init();
        }
    }

    void Update()
    {
        accumulatedTime += Time.deltaTime;

        if (accumulatedTime >= UPDATE_SECONDS)
        {
            // Subtracting keeps the leftover fraction; a 2.5 s frame pays one second now and the
            // rest over the following frames.
            accumulatedTime -= UPDATE_SECONDS;
            foreach (var item in upgradeList)
            {
                item.ElapseSeconds(UPDATE_SECONDS);
            }
        }

    }
}
