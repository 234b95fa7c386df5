/*
 * Plays a Unity Ads rewarded video and, when the player watches it to the end, adds a reward to a
 * counter kept in PlayerPrefs and shows the new total on screen. ShowRewardedAd1 and
 * ShowRewardedAd2 play the same placement but register different result callbacks, so each caller
 * earns a different reward.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class RewardedVideo : MonoBehaviour
{
    public Text scoretxt;
   public Text money;
    public GameObject NetWorkError;
    public GameObject refllcomple;

    /// <summary>
    /// Scratch value shared by both callbacks; it is reloaded from PlayerPrefs each time, so it
    /// only holds the latest total.
    /// </summary>
    private int score;//POINT INTEGER

    // Use this for initialization
    void Start()
    {
        // Ads must be initialized here before IsReady can report true.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ShowRewardedAd1()
    {

        // If no ad is loaded yet, the error panel is shown at once instead of waiting.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The callback chosen here decides which counter is rewarded.
            var options = new ShowOptions { resultCallback = HandleShowResult1 };
            Advertisement.Show("rewardedVideo", options);

        }
        else
        {
            NetWorkError.SetActive(true);
        }
    }
    public void ShowRewardedAd2()
    {

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult2 };
            Advertisement.Show("rewardedVideo", options);

        }
        else
        {
            NetWorkError.SetActive(true);
        }
    }
    private void HandleShowResult1(ShowResult result1)
    {

        switch (result1)
        {
            case ShowResult.Finished:
          
                // GetInt returns 0 for a missing key, so the first reward stores 10.
                score = PlayerPrefs.GetInt("refillInergy");
                score = score + 10;
                PlayerPrefs.SetInt("refillInergy", score);
                scoretxt.text = "" + score;
                refllcomple.SetActive(false);
                Debug.Log("The ad was successfully shown.");
                break;
            // A skipped ad gives no reward.
            case ShowResult.Skipped:

                break;
            case ShowResult.Failed:
                // Pauses game time while the error panel is shown.
                Time.timeScale = 0f;
                NetWorkError.SetActive(true);

                break;
        }

    }
    private void HandleShowResult2(ShowResult result2)
    {

        switch (result2)
        {
            case ShowResult.Finished:
                // For example, a stored 1200 becomes 1700 and is written back before the label
                // updates.
                score = PlayerPrefs.GetInt("Score");
                score = score + 500;
                PlayerPrefs.SetInt("Score", score);
                money.text = "" + score;

                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:

                break;
            case ShowResult.Failed:
               
                Time.timeScale = 0f;
                NetWorkError.SetActive(true);

                break;
        }

    }
}
