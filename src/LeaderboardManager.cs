using UnityEngine;

/// <summary>
/// Posts the saved "Score" to the game's leaderboard whenever gamemanag sets scoreupdate.
/// </summary>
public class LeaderboardManager : MonoBehaviour
{
    public static bool scoreupdate;

    void Update()
    {
        if (scoreupdate)
        {
            scoreupdate = false;
            Social.ReportScore(PlayerPrefs.GetInt("Score"), "YOUR_LEADERBOARD_ID", success => print("Score posted: " + success));
        }
    }
}
