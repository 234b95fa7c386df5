using UnityEngine;

/// <summary>
/// The stage's level timer, on the object tagged "Timer". timeofEach counts down in scaled time,
/// so a pause stops it, and hiding the object at a clear stops it for good. When it runs out, the
/// extra-time offer opens once; a watched video sets StopLevelTime back to 1 with 50 seconds.
/// </summary>
public class timecontrol : MonoBehaviour
{
    public static float timeofEach;
    public static int StopLevelTime;
    public static bool flagying1;
    public float leveltime = 120;

    // The statics outlive scene loads, so every stage starts them afresh.
    void Start()
    {
        timeofEach = leveltime;
        StopLevelTime = 1;
        flagying1 = false;
    }

    void Update()
    {
        if (StopLevelTime == 1)
        {
            timeofEach = timeofEach - Time.deltaTime;
            if (timeofEach <= 0)
            {
                timeofEach = 0;
                StopLevelTime = 0;
                if (!flagying1)
                {
                    flagying1 = true;
                    gamemanag.rewarded = 2;
                }
            }
        }
    }
}
