/*
 * Shows a loaded AdMob interstitial and grants refillInergy for it, then updates the on-screen
 * count.
 */
using UnityEngine;
using admob;
using UnityEngine.UI;


public class admobon : MonoBehaviour
{

    public Text refilltext;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void adint()
    {
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
            // The 5 points are added right after the show call, with no check of how the ad ends.
            PlayerPrefs.SetInt("refillInergy", PlayerPrefs.GetInt("refillInergy") + 5);
            refilltext.text = PlayerPrefs.GetInt("refillInergy").ToString();
        }

    }
}
