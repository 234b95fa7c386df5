/*
 * Runs a garage screen where the player views and buys weapon upgrades and picks a gun. Start
 * reads PlayerPrefs (xp, the "Score" and "scoree" balances, the ownership flags "Gun2"/"Gun3" and
 * the per-gun upgrade flags) and sets which level badge, sound icon, upgrade indicators and buy or
 * select buttons are shown. Button handlers take a fixed price from one balance, write a flag, and
 * show the matching indicator. Every upgrade has two tiers, and tier two can only be bought after
 * tier one. PlayerPrefs is the only state shared between the handlers, and Update rereads "Score"
 * every frame. A gun choice is stored in the static gunselection field before the "levelselection"
 * scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using admob;

/// <summary>
/// Arrays set in the inspector are indexed by gun. Index 0 to 2 of each upgrade array is gun 1 to
/// 3, so each upgrade array needs at least three entries. Index 0 and 1 of SelectBtn and Unlockbtn
/// are gun 2 and gun 3.
/// </summary>
public class Garage : MonoBehaviour
{
    /// <summary>
    /// Index 0 belongs to gun 2 and index 1 to gun 3. Start and UnlockCar2/UnlockCar3 make a button
    /// interactable only when that gun's ownership flag is 1.
    /// </summary>
    public Button[] SelectBtn;
    /// <summary>
    /// Index 0 unlocks gun 2 and index 1 unlocks gun 3. A button is hidden once its gun is owned.
    /// </summary>
    public Button[] Unlockbtn;
    public Text score;
    public Text gold;
    public Text refilltext;
    public Text xpcoin;
    /// <summary>
    /// A working copy of the "Score" balance, used only while UnlockCar2 or UnlockCar3 run.
    /// </summary>
    int PlayerScore;

    /// <summary>
    /// Tier-one indicators for the clip size upgrade, one per gun. The "2" arrays below hold the
    /// tier-two indicators. Each one is shown exactly when its "Gun{n}{Stat}{tier}" flag is 1.
    /// </summary>
    public GameObject[] Gclipsize1;
    public GameObject[] Gclipsize2;
    public GameObject[] Gdamage1;
    public GameObject[] Gdamage2;
    public GameObject[] Greload1;
    public GameObject[] Greload2;
    public GameObject[] Grange1;
    public GameObject[] Grange2;
    public GameObject[] Gfirerate1;
    public GameObject[] Gfirerate2;
    /// <summary>
    /// Tier-one scope indicators, paired with Gscope2 for tier two.
    /// </summary>
    public GameObject[] Gsocpe1;
    public GameObject[] Gscope2;
    /// <summary>
    /// Shown or hidden in Start from the "soundon" key. soundof is not changed by this class.
    /// </summary>
    public GameObject sound0n;
    public GameObject soundof;
    /// <summary>
    /// Switched on by every gun selection handler just before the next scene starts loading.
    /// </summary>
    public GameObject panneltest;
    /// <summary>
    /// Static, so the value stays on the class after this object is destroyed when "levelselection"
    /// replaces the scene. It holds 1, 2 or 3.
    /// </summary>
    public static int gunselection;
    /// <summary>
    /// Set to true by a tier-one purchase and to false by a tier-two purchase.
    /// </summary>
    bool firstpress;
    /// <summary>
    /// Ten level badges. When xp is at least 2000, Start leaves exactly one of them active.
    /// </summary>
    public GameObject lvl1;
    public GameObject lvl2;
    public GameObject lvl3;
    public GameObject lvl4;
    public GameObject lvl5;
    public GameObject lvl6;
    public GameObject lvl7;
    public GameObject lvl8;
    public GameObject lvl9;
    public GameObject lvl10;
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never set, so a fresh install reads xp
        // as 0 and no badge is touched.
        xpcoin.text = PlayerPrefs.GetInt("xp").ToString();
        // Below 2000 only this block runs. It switches lvl1 on and leaves the other badges as they
        // are in the scene.
        if (PlayerPrefs.GetInt("xp") >= 1000)
        {
            lvl1.SetActive(true);
        }

        // This block clears all ten badges and then turns on lvl2, so from 2000 xp upward the
        // chain below alone decides which badge shows.
        if (PlayerPrefs.GetInt("xp") >= 2000)
        {
            lvl2.SetActive(true);
            lvl1.SetActive(false);
            lvl3.SetActive(false);
            lvl4.SetActive(false);
            lvl5.SetActive(false);
            lvl6.SetActive(false);
            lvl7.SetActive(false);
            lvl8.SetActive(false);
            lvl9.SetActive(false);
            lvl10.SetActive(false);
           
        }

        // Each later threshold turns on its badge and turns off only the one before it, so the
        // blocks must stay in ascending order. For example, xp 11000 passes 2000, 3000, 5000, 7000
        // and 10000, stops before 12000, and ends with only lvl6 active.
        if (PlayerPrefs.GetInt("xp") >= 3000)
        {
            lvl3.SetActive(true);
            lvl2.SetActive(false);
           
        }

        if (PlayerPrefs.GetInt("xp") >= 5000)
        {
            lvl4.SetActive(true);
            lvl3.SetActive(false);
           
        }

        if (PlayerPrefs.GetInt("xp") >= 7000)
        {
            lvl5.SetActive(true);
            lvl4.SetActive(false);
           
        }

        if (PlayerPrefs.GetInt("xp") >= 10000)
        {
            lvl6.SetActive(true);
            lvl5.SetActive(false);
           
        }

        if (PlayerPrefs.GetInt("xp") >= 12000)
        {
            lvl7.SetActive(true);
            lvl6.SetActive(false);
           
        }

        if (PlayerPrefs.GetInt("xp") >= 14000)
        {
            lvl8.SetActive(true);
            lvl7.SetActive(false);
           
        }

        if (PlayerPrefs.GetInt("xp") >= 16000)
        {
            lvl9.SetActive(true);
            lvl8.SetActive(false);
           
        }

        // At 20000 xp or more the chain ends on lvl10, and nothing higher exists.
        if (PlayerPrefs.GetInt("xp") >= 20000)
        {
            lvl10.SetActive(true);
            lvl9.SetActive(false);

        }

        // The bottom banner appears only once "levelUnlocked" is 2 or more. It uses the id
        // "defaultBanner", which the selection handlers later remove.
        if (PlayerPrefs.GetInt("levelUnlocked")>=2)
        {
            Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }

        firstpress = false;
        // Logs the value under the key "soundof". The icon below is driven by the separate key
        // "soundon".
        print(PlayerPrefs.GetInt("soundof"));
        // A value of 1 shows the icon and 2 hides it. Any other value, including 0 for a missing
        // key, leaves the icon as the scene had it.
        if (PlayerPrefs.GetInt("soundon") == 1)
        {
            sound0n.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("soundon") == 2)
        {
            sound0n.SetActive(false);
        }

        // clipsize
      
        for (int i = 1; i <= 3; i++)
        {  if(i==1)
            {
                // For gun 1 the tier suffixes i and i+1 come to 1 and 2. That gives keys such as
                // "Gun1ClipSize1" and "Gun1ClipSize2", the same keys clipsize() writes, and the
                // indicators sit at array index 0.
                if (PlayerPrefs.GetInt("Gun" + i + "ClipSize" + i) == 1)
                {
                    Gclipsize1[i - 1].SetActive(true);
                }
                else
                {
                    Gclipsize1[i - 1].SetActive(false);
                }
                // Each indicator is set both ways, so it always mirrors the stored flag. Any value
                // other than 1 hides it.
                if (PlayerPrefs.GetInt("Gun" + i + "ClipSize" + (i + 1)) == 1)
                {
                    Gclipsize2[i - 1].SetActive(true);
                }
                else
                {
                    Gclipsize2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Damage" + i) == 1)
                {
                    Gdamage1[i - 1].SetActive(true);
                }
                else
                {
                    Gdamage1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Damage" + (i + 1)) == 1)
                {
                    Gdamage2[i - 1].SetActive(true);
                }
                else
                {
                    Gdamage2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Reload" + i) == 1)
                {
                    Greload1[i - 1].SetActive(true);
                }
                else
                {
                    Greload1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Reload" + (i + 1)) == 1)
                {
                    Greload2[i - 1].SetActive(true);
                }
                else
                {
                    Greload2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Range" + i) == 1)
                {
                    Grange1[i - 1].SetActive(true);
                }
                else
                {
                    Grange1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Range" + (i + 1)) == 1)
                {
                    Grange2[i - 1].SetActive(true);
                }
                else
                {
                    Grange2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Firerate" + i) == 1)
                {
                    Gfirerate1[i - 1].SetActive(true);
                }
                else
                {
                    Gfirerate1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Firerate" + (i + 1)) == 1)
                {
                    Gfirerate2[i - 1].SetActive(true);
                }
                else
                {
                    Gfirerate2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Scope" + i) == 1)
                {
                    Gsocpe1[i - 1].SetActive(true);
                }
                else
                {
                    Gsocpe1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Scope" + (i + 1)) == 1)
                {
                    Gscope2[i - 1].SetActive(true);
                }
                else
                {
                    Gscope2[i - 1].SetActive(false);
                }
            }
            // For gun 2 the suffixes i-1 and i again come to 1 and 2, reading keys such as
            // "Gun2Damage1" and "Gun2Damage2" into array index 1.
            if (i == 2)
            {
                if (PlayerPrefs.GetInt("Gun" + i + "ClipSize" + (i - 1)) == 1)
                {
                    Gclipsize1[i - 1].SetActive(true);
                }
                else
                {
                    Gclipsize1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "ClipSize" + (i)) == 1)
                {
                    Gclipsize2[i - 1].SetActive(true);
                }
                else
                {
                    Gclipsize2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Damage" + (i - 1)) == 1)
                {
                    Gdamage1[i - 1].SetActive(true);
                }
                else
                {
                    Gdamage1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Damage" + i) == 1)
                {
                    Gdamage2[i - 1].SetActive(true);
                }
                else
                {
                    Gdamage2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Reload" + (i - 1)) == 1)
                {
                    Greload1[i - 1].SetActive(true);
                }
                else
                {
                    Greload1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Reload" + i) == 1)
                {
                    Greload2[i - 1].SetActive(true);
                }
                else
                {
                    Greload2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Range" + (i - 1)) == 1)
                {
                    Grange1[i - 1].SetActive(true);
                }
                else
                {
                    Grange1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Range" + i) == 1)
                {
                    Grange2[i - 1].SetActive(true);
                }
                else
                {
                    Grange2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Firerate" + (i - 1)) == 1)
                {
                    Gfirerate1[i - 1].SetActive(true);
                }
                else
                {
                    Gfirerate1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Firerate" + i) == 1)
                {
                    Gfirerate2[i - 1].SetActive(true);
                }
                else
                {
                    Gfirerate2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Scope" + (i - 1)) == 1)
                {
                    Gsocpe1[i - 1].SetActive(true);
                }
                else
                {
                    Gsocpe1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Scope" + i) == 1)
                {
                    Gscope2[i - 1].SetActive(true);
                }
                else
                {
                    Gscope2[i - 1].SetActive(false);
                }
            }
            // For gun 3 the suffixes i-2 and i-1 come to 1 and 2, reading keys such as
            // "Gun3Scope1" and "Gun3Scope2" into array index 2.
            if (i == 3)
            {
                if (PlayerPrefs.GetInt("Gun" + i + "ClipSize" + (i - 2)) == 1)
                {
                    Gclipsize1[i - 1].SetActive(true);
                }
                else
                {
                    Gclipsize1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "ClipSize" + (i-1)) == 1)
                {
                    Gclipsize2[i - 1].SetActive(true);
                }
                else
                {
                    Gclipsize2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Damage" + (i - 2)) == 1)
                {
                    Gdamage1[i - 1].SetActive(true);
                }
                else
                {
                    Gdamage1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Damage" + (i-1)) == 1)
                {
                    Gdamage2[i - 1].SetActive(true);
                }
                else
                {
                    Gdamage2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Reload" + (i - 2)) == 1)
                {
                    Greload1[i - 1].SetActive(true);
                }
                else
                {
                    Greload1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Reload" + (i - 1)) == 1)
                {
                    Greload2[i - 1].SetActive(true);
                }
                else
                {
                    Greload2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Range" + (i - 2)) == 1)
                {
                    Grange1[i - 1].SetActive(true);
                }
                else
                {
                    Grange1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Range" + (i - 1)) == 1)
                {
                    Grange2[i - 1].SetActive(true);
                }
                else
                {
                    Grange2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Firerate" + (i - 2)) == 1)
                {
                    Gfirerate1[i - 1].SetActive(true);
                }
                else
                {
                    Gfirerate1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Firerate" + (i - 1)) == 1)
                {
                    Gfirerate2[i - 1].SetActive(true);
                }
                else
                {
                    Gfirerate2[i - 1].SetActive(false);
                }

                if (PlayerPrefs.GetInt("Gun" + i + "Scope" + (i - 2)) == 1)
                {
                    Gsocpe1[i - 1].SetActive(true);
                }
                else
                {
                    Gsocpe1[i - 1].SetActive(false);
                }
                if (PlayerPrefs.GetInt("Gun" + i + "Scope" + (i - 1)) == 1)
                {
                    Gscope2[i - 1].SetActive(true);
                }
                else
                {
                    Gscope2[i - 1].SetActive(false);
                }
            }
           
           
            
        }

        // "scoree" is the balance spent by the three clip size upgrades. Every other upgrade and
        // both gun unlocks spend "Score".
        gold.text = PlayerPrefs.GetInt("scoree").ToString();
        // Shows the stored "refillInergy" count. This class never changes it.
        refilltext.text = "" + PlayerPrefs.GetInt("refillInergy");
        score.text = PlayerPrefs.GetInt("Score").ToString();
        print("sdsdsds" + PlayerPrefs.GetInt("Score"));


        //----------Check For Gun2----Store-Buying------
        if (PlayerPrefs.GetInt("Gun2") == 1)
        {
            // "Gun2" set to 1 (by UnlockCar2) enables selecting gun 2 and hides its unlock button.
            // Gun 1 has no ownership check here.
            SelectBtn[0].interactable = true;
            Unlockbtn[0].gameObject.SetActive(false);
        }
        else
        {
            SelectBtn[0].interactable = false;
            Unlockbtn[0].gameObject.SetActive(true);
        }
        //----------Check For Gun2----Store-Buying------

        //----------Check For Gun3----Store-Buying------
        if (PlayerPrefs.GetInt("Gun3") == 1)
        {
            // The same check for gun 3, driven by the "Gun3" flag that UnlockCar3 writes.
            SelectBtn[1].interactable = true;
            Unlockbtn[1].gameObject.SetActive(false);
        }
        else
        {
            SelectBtn[1].interactable = false;
            Unlockbtn[1].gameObject.SetActive(true);
        }
        //----------Check For Gun3----Store-Buying------
    }
    /// <summary>
    /// Rereads "Score" every frame, so the score text keeps up with every purchase. The gold text
    /// is refreshed only where "scoree" is written.
    /// </summary>
    private void Update()
    {
        score.text = PlayerPrefs.GetInt("Score").ToString();
    }
    /// <summary>
    /// Buys gun 2 for 2000 from "Score". For example, 2500 becomes 500, "Gun2" is set to 1, and the
    /// buttons switch at once, so Start shows the same state next time. With less than 2000 nothing
    /// changes.
    /// </summary>
    public void UnlockCar2()
    {
        PlayerScore = PlayerPrefs.GetInt("Score");
        if (PlayerScore >= 2000)
        {
            PlayerScore = PlayerScore - 2000;
            PlayerPrefs.SetInt("Score", PlayerScore);
            score.text = "" + PlayerScore;
            PlayerPrefs.SetInt("Gun2", 1);
            SelectBtn[0].interactable = true;
            Unlockbtn[0].gameObject.SetActive(false);
        }
        else
        {

        }
    }
    /// <summary>
    /// Buys gun 3 for 4000 from "Score". A balance of 3999 does nothing, while 4000 drops to 0 and
    /// sets "Gun3" to 1.
    /// </summary>
    public void UnlockCar3()
    {
        PlayerScore = PlayerPrefs.GetInt("Score");
        if (PlayerScore >= 4000)
        {
            PlayerScore = PlayerScore - 4000;
            PlayerPrefs.SetInt("Score", PlayerScore);
            score.text = "" + PlayerScore;
            PlayerPrefs.SetInt("Gun3", 1);
            SelectBtn[1].interactable = true;
            Unlockbtn[1].gameObject.SetActive(false);
        }
        else
        {

        }

    }

    /// <summary>
    /// Gun 1 clip size upgrade, paid from "scoree" at 1000 per tier. With 2500 and no flags, the
    /// first press leaves 1500 and sets tier one. The second press leaves 500 and sets tier two. A
    /// third press matches neither branch and does nothing.
    /// </summary>
    public void clipsize()
    {
        int score;
        score = PlayerPrefs.GetInt("scoree");
        // The tier-one branch runs while "Gun1ClipSize1" is not 1. Because of the else, tier two
        // can only be bought once tier one is stored.
        if (PlayerPrefs.GetInt("Gun1ClipSize1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("scoree", score);
            // The text is read back from PlayerPrefs after the write, so it shows the stored
            // balance.
            gold.text = PlayerPrefs.GetInt("scoree").ToString();
            Gclipsize1[0].SetActive(true);
            firstpress = true;
            // Writes the same key that Start reads to show Gclipsize1[0] on the next visit.
            PlayerPrefs.SetInt("Gun1ClipSize1", 1);
        }
        else if(PlayerPrefs.GetInt("Gun1ClipSize1") == 1 && PlayerPrefs.GetInt("Gun1ClipSize2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("scoree", score);
            gold.text = PlayerPrefs.GetInt("scoree").ToString();
            Gclipsize2[0].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun1ClipSize2", 1);
        }
    }

    /// <summary>
    /// Gun 1 damage upgrade, using the same two-tier pattern at 1000 per tier but paid from
    /// "Score".
    /// </summary>
    public void damage()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun1Damage1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            // The local int named score hides the Text field, so the field is reached through
            // this.score.
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gdamage1[0].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun1Damage1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun1Damage1") == 1 && PlayerPrefs.GetInt("Gun1Damage2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gdamage2[0].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun1Damage2", 1);
        }
    }
    /// <summary>
    /// Gun 1 reload upgrade. It uses the same two-tier pattern, keys "Gun1Reload1" and
    /// "Gun1Reload2", and 1000 from "Score" per tier.
    /// </summary>
    public void reloadtime()
    {

        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun1Reload1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Greload1[0].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun1Reload1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun1Reload1") == 1 && PlayerPrefs.GetInt("Gun1Reload2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Greload2[0].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun1Reload2", 1);
        }
    }
    /// <summary>
    /// Gun 1 range upgrade. It uses the same pattern with keys "Gun1Range1" and "Gun1Range2" and
    /// the indicators Grange1[0] and Grange2[0].
    /// </summary>
    public void range()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun1Range1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Grange1[0].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun1Range1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun1Range1") == 1 && PlayerPrefs.GetInt("Gun1Range2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Grange2[0].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun1Range2", 1);
        }
    }
    /// <summary>
    /// Gun 1 fire rate upgrade. It uses the same pattern with keys "Gun1Firerate1" and
    /// "Gun1Firerate2".
    /// </summary>
    public void firerate()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun1Firerate1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gfirerate1[0].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun1Firerate1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun1Firerate1") == 1 && PlayerPrefs.GetInt("Gun1Firerate2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gfirerate2[0].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun1Firerate2", 1);
        }
    }
    /// <summary>
    /// Gun 1 scope upgrade. Tier one shows Gsocpe1[0] and tier two shows Gscope2[0].
    /// </summary>
    public void scope()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun1Scope1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gsocpe1[0].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun1Scope1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun1Scope1") == 1 && PlayerPrefs.GetInt("Gun1Scope2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gscope2[0].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun1Scope2", 1);
        }
    }


    //---------Car 2 Garage--------
    public void clipsize2()
    {
        // Gun 2 clip size upgrade. Like gun 1, it is paid from "scoree" and writes "Gun2ClipSize1"
        // then "Gun2ClipSize2", showing the indicators at index 1.
        int score;
        score = PlayerPrefs.GetInt("scoree");

        if (PlayerPrefs.GetInt("Gun2ClipSize1") != 1 && score >= 1000)
        {
            print("212121");
            score = score - 1000;
            PlayerPrefs.SetInt("scoree", score);
            gold.text = PlayerPrefs.GetInt("scoree").ToString();
            Gclipsize1[1].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun2ClipSize1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun2ClipSize1") == 1 && PlayerPrefs.GetInt("Gun2ClipSize2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("scoree", score);
            gold.text = PlayerPrefs.GetInt("scoree").ToString();
            Gclipsize2[1].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun2ClipSize2", 1);
        }
    }

    /// <summary>
    /// Gun 2 damage upgrade, paid from "Score", with the keys "Gun2Damage1" and "Gun2Damage2" that
    /// Start reads for index 1.
    /// </summary>
    public void damage2()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        if (PlayerPrefs.GetInt("Gun2Damage1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gdamage1[1].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun2Damage1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun2Damage1") == 1 && PlayerPrefs.GetInt("Gun2Damage2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gdamage2[1].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun2Damage2", 1);
        }
    }
    /// <summary>
    /// Gun 2 reload upgrade. It takes 1000 from "Score" for each of the two tiers.
    /// </summary>
    public void reloadtime2()
    {

        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun2Reload1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Greload1[1].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun2Reload1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun2Reload1") == 1 && PlayerPrefs.GetInt("Gun2Reload2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Greload2[1].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun2Reload2", 1);
        }
    }
    /// <summary>
    /// Gun 2 range upgrade, using the same two-tier rule at array index 1.
    /// </summary>
    public void range2()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun2Range1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Grange1[1].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun2Range1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun2Range1") == 1 && PlayerPrefs.GetInt("Gun2Range2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Grange2[1].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun2Range2", 1);
        }
    }
    /// <summary>
    /// Gun 2 fire rate upgrade. Tier two is only reachable once "Gun2Firerate1" is 1.
    /// </summary>
    public void firerate2()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun2Firerate1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gfirerate1[1].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun2Firerate1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun2Firerate1") == 1 && PlayerPrefs.GetInt("Gun2Firerate2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gfirerate2[1].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun2Firerate2", 1);
        }
    }
    /// <summary>
    /// Gun 2 scope upgrade. It writes "Gun2Scope1" and "Gun2Scope2" and shows Gsocpe1[1] and
    /// Gscope2[1].
    /// </summary>
    public void scope2()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun2Scope1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gsocpe1[1].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun2Scope1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun2Scope1") == 1 && PlayerPrefs.GetInt("Gun2Scope2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gscope2[1].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun2Scope2", 1);
        }
    }
    //---------Car 2 Garage--------

    //---------Car 3 Garage--------
    public void clipsize3()
    {
        // Gun 3 clip size upgrade. It is paid from "scoree" and shows the indicators at index 2.
        int score;
        score = PlayerPrefs.GetInt("scoree");

        if (PlayerPrefs.GetInt("Gun3ClipSize1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("scoree", score);
            gold.text = PlayerPrefs.GetInt("scoree").ToString();
            Gclipsize1[2].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun3ClipSize1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun3ClipSize1") == 1 && PlayerPrefs.GetInt("Gun3ClipSize2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("scoree", score);
            gold.text = PlayerPrefs.GetInt("scoree").ToString();
            Gclipsize2[2].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun3ClipSize2", 1);
        }
    }

    /// <summary>
    /// Gun 3 damage upgrade, paid from "Score", with the keys "Gun3Damage1" and "Gun3Damage2".
    /// </summary>
    public void damage3()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun3Damage1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gdamage1[2].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun3Damage1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun3Damage1") == 1 && PlayerPrefs.GetInt("Gun3Damage2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gdamage2[2].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun3Damage2", 1);
        }
    }
    /// <summary>
    /// Gun 3 reload upgrade, using the same two-tier pattern at array index 2.
    /// </summary>
    public void reloadtime3()
    {

        int score;
        score = PlayerPrefs.GetInt("Score");
        if (PlayerPrefs.GetInt("Gun3Reload1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Greload1[2].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun3Reload1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun3Reload1") == 1 && PlayerPrefs.GetInt("Gun3Reload2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Greload2[2].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun3Reload2", 1);
        }
    }
    /// <summary>
    /// Gun 3 range upgrade. It takes 1000 from "Score" per tier, and tier two needs tier one.
    /// </summary>
    public void range3()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun3Range1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Grange1[2].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun3Range1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun3Range1") == 1 && PlayerPrefs.GetInt("Gun3Range2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Grange2[2].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun3Range2", 1);
        }
    }
    /// <summary>
    /// Gun 3 fire rate upgrade, using the keys "Gun3Firerate1" and "Gun3Firerate2".
    /// </summary>
    public void firerate3()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun3Firerate1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gfirerate1[2].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun3Firerate1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun3Firerate1") == 1 && PlayerPrefs.GetInt("Gun3Firerate2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gfirerate2[2].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun3Firerate2", 1);
        }
    }
    /// <summary>
    /// Gun 3 scope upgrade. Tier one shows Gsocpe1[2] and tier two shows Gscope2[2].
    /// </summary>
    public void scope3()
    {
        int score;
        score = PlayerPrefs.GetInt("Score");
        print(PlayerPrefs.GetInt("Score"));
        if (PlayerPrefs.GetInt("Gun3Scope1") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gsocpe1[2].SetActive(true);
            firstpress = true;
            PlayerPrefs.SetInt("Gun3Scope1", 1);
        }
        else if (PlayerPrefs.GetInt("Gun3Scope1") == 1 && PlayerPrefs.GetInt("Gun3Scope2") != 1 && score >= 1000)
        {
            score = score - 1000;
            PlayerPrefs.SetInt("Score", score);
            this.score.text = PlayerPrefs.GetInt("Score").ToString();
            Gscope2[2].SetActive(true);
            firstpress = false;
            PlayerPrefs.SetInt("Gun3Scope2", 1);
        }
    }
    //---------Car 3 Garage--------
    public void selectgun1()
    {
        // Shows the panel, requests a medium rectangle banner, records gun 1 and starts loading
        // "levelselection" asynchronously. The load completes on a later frame, so the closing
        // removeBanner call runs first and removes every banner shown under the "defaultBanner"
        // id.
        panneltest.SetActive(true);
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        gunselection = 1;
       AsyncOperation loadlevelselection = SceneManager.LoadSceneAsync("levelselection");
        Admob.Instance().removeBanner("defaultBanner");

    }
    public void selectgun2()
    {
        panneltest.SetActive(true);
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        AsyncOperation loadlevelselection = SceneManager.LoadSceneAsync("levelselection");
        // gunselection is set after the load call here. Because LoadSceneAsync does not finish
        // within this call, the value is still stored before the new scene takes over.
        gunselection = 2;
        Admob.Instance().removeBanner("defaultBanner");
    }
    public void selectgun3()
    {
        panneltest.SetActive(true);
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        AsyncOperation loadlevelselection = SceneManager.LoadSceneAsync("levelselection");
        // This is the same sequence for gun 3. These handlers are attached to SelectBtn, which
        // Start leaves non-interactable until the gun is owned.
        gunselection = 3;
        Admob.Instance().removeBanner("defaultBanner");
    }
    public void BackBtn()
    {
        // Loads the main menu synchronously, unlike the asynchronous load used by the gun
        // selection handlers.
        SceneManager.LoadScene("MainMenu");
    }
    
}
