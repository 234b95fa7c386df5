/*
 * Runs one stage of a level-based shooter inside a single scene. Awake applies the weapon chosen
 * in Garage. Start reads the saved stage number from PlayerPrefs, activates that stage's objects,
 * places the player and schedules enemy activations by method name with Invoke. Other scripts
 * report events through public static fields such as kills, headshots, completion, failure and
 * revive requests, which Update polls each frame and then clears. On completion, progress and
 * rewards are written to PlayerPrefs, and showlevelcomplete opens the result panel three seconds
 * later, shows an ad and schedules the extra stars.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Almost every field is an Inspector reference that is switched on or off. The numbered stage
/// blocks in Start and showlevelcomplete both key on the cached getLevel, so a stage added in one
/// place needs a matching block in the other.
/// </summary>
public class gamemanag : MonoBehaviour
{
    /// <summary>
    /// died shows the running kill count and headd shows the headshot count. Update rewrites both
    /// from kill and head whenever the matching static signal is raised.
    /// </summary>
    public Text died, headd;
    public GameObject rewardedpanelshow, rewardedpanelshow2;
    /// <summary>
    /// Stage roots run from levl1object to level30objects, and player spawn transforms from
    /// level1starting to level15startingpoint. Start activates one root and copies one spawn
    /// transform, but the pairing is not one to one: stage 6 uses level3starting, and stages 16 to
    /// 20 all activate level16object. showlevelcomplete deactivates every root, so each one must be
    /// assigned.
    /// </summary>
    public GameObject levelcompletePanel, player, levelfailedpanel, levl1object, level2object , level3object, level4object, level5object, level6object, level7object , level8object , level9object, level10object, level11object, level12object, level13object , level14object , level15object, resumePanel, level16object, level17object, level18objct , level19object , level20object, tick , secondtick, thirdtick , level1starting , level2starting, level3starting, level4starting, level5starting, level6starting , level7starting , level8starting , level9starting, level10starting, level11starting, level12starting, level13starting , level14starting , level15startingpoint , cf2canvas , level21object , level22object , level23object, level24object, level25object, level26object , level27object , level28object , level29object, level30objects;

    /// <summary>
    /// These are static, so they survive scene loads. Start sets userscore, userscore1 and restart
    /// back to 0. onrestart sets restart to 1 just before loading levelselection. Update puts
    /// levelcomplete and levelfailed back to 0 after acting on them.
    /// </summary>
    public static int userscore1 = 0, levelcomplete = 0, levelfailed = 0, restart = 0;

    public static int userscore = 0;
    /// <summary>
    /// These are the enemies switched on by the soldierN methods, one element each. Stage 30 goes
    /// up to soldier146, so the array needs at least 147 entries for every scheduled call to find
    /// its element.
    /// </summary>
    public GameObject[] soldiers;
    /// <summary>
    /// Stage labels for the result panel, indexed by stage minus one. Stage 1 uses leveltext[0] and
    /// stage 30 uses leveltext[29], so 30 entries are needed.
    /// </summary>
    public GameObject[] leveltext;
    public Text text, levelcompletestar;
    /// <summary>
    /// maincame is turned off whenever a panel covers the game (pause, revive offers, result and
    /// fail panels). It comes back on from onresume and from the finished-ad callbacks.
    /// </summary>
    public GameObject maincame, fpsweapon, awsome, tryagain, congrtaspanel;
    /// <summary>
    /// getLevel is the saved stage number, cached in Start. Every stage branch in Start and
    /// showlevelcomplete compares against this copy, while levelcomp reads PlayerPrefs again.
    /// </summary>
    private int getLevel, levlcompchecker;

    /// <summary>
    /// Per-scene counters that start at 0 because each scene load creates a new instance. head also
    /// decides the head star for stages 5, 7, 12, 15 and 21 to 25.
    /// </summary>
    private int kill, head;

    /// <summary>
    /// Read once, when the result panel opens. A value of 300 or more earns the head star on the
    /// health-based stages.
    /// </summary>
    public Slider health1;
    /// <summary>
    /// Skybox materials: Start assigns one for stages 1 to 10 and two for stages 11 to 30.
    /// </summary>
    public Material one, two;
    /// <summary>
    /// These are instance fields, so both start false in each new scene. timestar sets star3 and
    /// headstar sets star4, and awesome is triggered only when both are set.
    /// </summary>
    private bool star3 = false, star4 = false;
    /// <summary>
    /// rain is switched on for stages 6 to 10, 16 to 20 and 26 to 30. right and left are two
    /// control layouts, and Start shows one of them based on the saved flip setting.
    /// </summary>
    public GameObject rain, right , left;
    /// <summary>
    /// Only element 0 of each array is used: star1[0] by timestar and star2[0] by headstar.
    /// </summary>
    public GameObject[] star1, star2;
    public GameObject one1, two2, three3, four4;
    /// <summary>
    /// bndwalabutton is the skip control for the stage 1 tutorial. main is hidden by each of the
    /// three skip handlers.
    /// </summary>
    public GameObject bndwalabutton , main;
    public GameObject bnd11 , bnd21;
    public GameObject level1textone, levl1texttwo, levl11text1 , level11text2, level21text1 , levle21text2;
    /// <summary>
    /// Set in showlevelcomplete after stages 1, 5, 11, 20 and 30. Unlike the flags below, they are
    /// never reset in Start, so once true they stay true for as long as the static state lives.
    /// </summary>
    public static bool achievement1 = false, achievement2 = false, achievement3 = false, achievement4 = false, achievement5 = false, achievement6 = false;

    /// <summary>
    /// One-frame signals from other scripts. Setting either one to 1 makes the next Update add one
    /// to the matching counter and put the signal back to 0.
    /// </summary>
    public static int killstatus = 0, headshotstatus = 0;
    public Slider mainslider;
    public GameObject bi;
    public GameObject sound1on, soundof;

    /// <summary>
    /// Achievement-style flags are reset in Start and set in showlevelcomplete for specific
    /// stages. They are static, so their values stay set across scene loads until the next Start
    /// clears them.
    /// </summary>
    public static bool One11 = false, two12 = false, three33 = false, four44 = false, five = false, six = false, seven = false, eight = false, nine = false;
    /// <summary>
    /// onnext sets this static float to 1 before loading levelselection, and nothing in this class
    /// resets it.
    /// </summary>
    public static float nextlevel=0;
    /// <summary>
    /// rewarded selects a revive panel in Update: 1 opens rewardedpanelshow and 2 opens
    /// rewardedpanelshow2. Update puts it back to 0 in both cases.
    /// </summary>
    public static int  nextlvl2 = 0, rewarded =0;
    /// <summary>
    /// flagyhit is cleared in Start, in no, and 2 seconds after a finished health-revive ad.
    /// </summary>
    public static bool flagyhit = false;
    /// <summary>
    /// Tutorial portraits. soldierimg appears in the first step of stages 1 and 11, civilianimg in
    /// the first step of stage 21, and sniperimg in the second step of all three.
    /// </summary>
    public GameObject soldierimg, sniperimg, civilianimg;
    /// <summary>
    /// Copies the Garage weapon choice into PlayerWeapons.firstWeapon. Only the values 1, 2 and 3
    /// are handled; any other value leaves firstWeapon as it already was. Doing this in Awake puts
    /// it in place before any Start method in the scene runs.
    /// </summary>
    private void Awake()
    {
        if (Garage.gunselection == 1)
        {
            fpsweapon.GetComponent<PlayerWeapons>().firstWeapon = 1;
        }
        if (Garage.gunselection == 2)
        {
            fpsweapon.GetComponent<PlayerWeapons>().firstWeapon = 2;
        }
        if (Garage.gunselection == 3)
        {
            fpsweapon.GetComponent<PlayerWeapons>().firstWeapon = 3;
        }

    }
    /// <summary>
    /// Clears static state left over from earlier scenes, applies saved settings, then sets up the
    /// stage stored under the PlayerPrefs key "level". A value outside 1 to 30 matches no branch,
    /// so the scene starts with no stage root activated and no spawns scheduled.
    /// </summary>
    private void Start()
    {
        // Stops the device from dimming or locking the screen while this scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // These static flags survive scene loads, so they are cleared here to keep a result from
        // an earlier stage from carrying over into this one.
        One11 = false;
        two12 = false;
        three33 = false;
        four44 = false;
        five = false;
        six = false;
        seven = false;
        eight = false;
        nine = false;
        // Clearing rewarded drops any revive request left from a previous scene before Update can
        // act on it.
        rewarded = 0;
        flagyhit = false;
        // Stages 1 and 2 run without the top banner; pause and onresume use the same cut-off.
        if (PlayerPrefs.GetInt("level") > 2)
        {


admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }

        // soundon 1 shows sound1on and 2 hides it. The value 0, which GetInt returns for a missing
        // key, matches neither, so the object keeps its state as placed in the scene.
        if (PlayerPrefs.GetInt("soundon") == 1)
        {
            sound1on.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("soundon") == 2)
        {
            sound1on.SetActive(false);
        }
        // flip 0, which is also the value for a missing key, shows the left layout, and 1 shows
        // the right one. Any other value changes neither object.
        if (PlayerPrefs.GetInt("flip") == 0)
        {
            right.SetActive(false);
            left.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("flip") == 1)
        {
            right.SetActive(true);
            left.SetActive(false);
        }
        killstatus = 0;
        headshotstatus = 0;
        kill = 0;
        text.text = "" + PlayerPrefs.GetString("player");
        getLevel = PlayerPrefs.GetInt("level");
        // Time.timeScale is global and survives scene loads. Without this line, a scene left from
        // the pause panel, where the scale is 0, would start frozen.
        Time.timeScale = 1;
        levlcompchecker = 0;
        userscore = 0;
        userscore1 = 0;
        restart = 0;
        #region level
        // Tutorial stage: input and the control canvas are off, the first hint is shown, and no
        // enemies are scheduled here. endlevel1tutorial schedules them once the hints end or bnd
        // skips them.
        if (getLevel == 1)
        {
            bndwalabutton.SetActive(true);
            soldierimg.SetActive(true);
            level1textone.SetActive(true);
            // The method name is passed as a string, so renaming showlevel1text2 breaks this call
            // without any compile error. The same applies to every Invoke in this class.
            Invoke("showlevel1text2", 10);
            cf2canvas.SetActive(false);

            player.GetComponent<InputControl>().enabled = false;
            player.transform.position = this.level1starting.transform.position;
            player.transform.rotation = this.level1starting.transform.rotation;
            RenderSettings.skybox = this.one;
           
        }
        // Each Invoke counts scaled seconds from now. In stage 2, soldiers[4] appears at 6 s and
        // soldiers[8] at 25 s, and any time spent paused at timeScale 0 pushes all of them back.
        if (getLevel == 2)
        {
            level2object.SetActive(true);
            Invoke("soldier4", 6);
            Invoke("soldier5", 8);
            Invoke("soldier6", 15);
            Invoke("soldier7", 20);
            Invoke("soldier8", 25);

            RenderSettings.skybox = one;
            player.transform.position = this.level2starting.transform.position;
            player.transform.rotation = this.level2starting.transform.rotation;

        }
        if (getLevel == 3)
        {
            // Spawn order follows the delays, not the line order: soldier14 at 24 s comes before
            // soldier13 at 28 s.
            Invoke("soldier9", 4f);
            Invoke("soldier10", 8);
            Invoke("soldier11", 12);
            Invoke("soldier12", 18);
            Invoke("soldier13", 28);
            Invoke("soldier14", 24);
            RenderSettings.skybox = one;
            level3object.SetActive(true);
            player.transform.position = this.level3starting.transform.position;
            player.transform.rotation = this.level3starting.transform.rotation;
        }
        if (getLevel == 4)
        {
            RenderSettings.skybox = one;
            Invoke("soldier15", 1f);
            Invoke("soldier16", 4f);
            Invoke("soldier17", 6);
            Invoke("soldier18", 8);
            Invoke("soldier19", 14f);
            level4object.SetActive(true);
            player.transform.position = this.level4starting.transform.position;
            player.transform.rotation = this.level4starting.transform.rotation;
        }
        if (getLevel == 5)
        {
            RenderSettings.skybox = one;
            Invoke("soldier20", 1f);
            Invoke("soldier21", 4f);
            Invoke("soldier22", 6);
            Invoke("soldier23", 8);
            level5object.SetActive(true);
            player.transform.position = this.level5starting.transform.position;
            player.transform.rotation = this.level5starting.transform.rotation;
        }
        if (getLevel == 6)
        {
            RenderSettings.skybox = one;
            // soldier24, soldier26 and soldier29 share the 4 s delay, so they fire together.
            Invoke("soldier24", 4f);
            Invoke("soldier25", 1f);
            Invoke("soldier26", 4f);
            Invoke("soldier27", 6f);
            Invoke("soldier28", 8f);
            Invoke("soldier29", 4f);
            rain.SetActive(true);
            level6object.SetActive(true);
            player.transform.position = this.level3starting.transform.position;
            player.transform.rotation = this.level3starting.transform.rotation;
        }
        if (getLevel == 7)
        {
            RenderSettings.skybox = one;
            // Stage 7 reuses soldier4 to soldier8 from stage 2, but with delays of 1 to 8 s
            // instead of 6 to 25 s.
            Invoke("soldier4", 4f);
            Invoke("soldier5", 1f);
            Invoke("soldier6", 4f);
            Invoke("soldier7", 6);
            Invoke("soldier8", 8);
            rain.SetActive(true);
            level7object.SetActive(true);
            player.transform.position = this.level5starting.transform.position;
            player.transform.rotation = this.level5starting.transform.rotation;
        }

        if (getLevel == 8)
        {
            Invoke("soldier", 5);
            Invoke("soldier1", 15);
            Invoke("soldier2", 25);
            Invoke("soldier3", 35);

            RenderSettings.skybox = one;
            level8object.SetActive(true);
            rain.SetActive(true);
            player.transform.position = this.level2starting.transform.position;
            player.transform.rotation = this.level2starting.transform.rotation;

        }
        if (getLevel == 9)
        {
            rain.SetActive(true);
            RenderSettings.skybox = one;
            Invoke("soldier24", 4f);
            Invoke("soldier25", 1f);
            Invoke("soldier26", 4f);
            Invoke("soldier27", 6f);
            Invoke("soldier28", 8f);
            Invoke("soldier29", 4f);
            level9object.SetActive(true);
            player.transform.position = this.level1starting.transform.position;
            player.transform.rotation = this.level1starting.transform.rotation;
        }
        if (getLevel == 10)
        {
            RenderSettings.skybox = one;
            rain.SetActive(true);
            Invoke("soldier9", 4f);
            Invoke("soldier10", 1f);
            Invoke("soldier11", 4f);
            Invoke("soldier12", 6);
            Invoke("soldier13", 8);
            Invoke("soldier14", 4);
            level10object.SetActive(true);
            player.transform.position = this.level4starting.transform.position;
            player.transform.rotation = this.level4starting.transform.rotation;
        }
        // The second tutorial stage is built like stage 1 but with a 12 s first hint. Its spawns
        // come from endlevel11tutorial.
        if (getLevel == 11)
        {
           
            bnd11.SetActive(true);
            player.GetComponent<InputControl>().enabled = false;
            soldierimg.SetActive(true);
            levl11text1.SetActive(true);
            Invoke("showlevel11text2", 12);
            cf2canvas.SetActive(false);
            RenderSettings.skybox = two;
            player.transform.position = this.level6starting.transform.position;
            player.transform.rotation = this.level6starting.transform.rotation;
        }
        if (getLevel == 12)
        {
            Invoke("soldier33", 8);
            Invoke("soldier34", 1);
            Invoke("soldier35", 4);
            Invoke("soldier36", 6);
            Invoke("soldier37", 8);
            Invoke("soldier38", 8);
            RenderSettings.skybox = two;
            level12object.SetActive(true);
            player.transform.position = this.level7starting.transform.position;
            player.transform.rotation = this.level7starting.transform.rotation;
        }
        if (getLevel == 13)
        {


            // All five stage 13 spawns share the 8 s delay, so they appear together. Stage 14
            // below does the same with six spawns.
            Invoke("soldier39", 8);
            Invoke("soldier40", 8);
            Invoke("soldier41", 8);
            Invoke("soldier42", 8);
            Invoke("soldier43", 8);
            RenderSettings.skybox = two;
            level13object.SetActive(true);
            player.transform.position = this.level8starting.transform.position;
            player.transform.rotation = this.level8starting.transform.rotation;
        }
        if (getLevel == 14)
        {
            Invoke("soldier44", 8);
            Invoke("soldier45", 8);
            Invoke("soldier46", 8);
            Invoke("soldier47", 8);
            Invoke("soldier48", 8);
            Invoke("soldier49", 8);
            RenderSettings.skybox = two;
            level14object.SetActive(true);
            player.transform.position = this.level9starting.transform.position;
            player.transform.rotation = this.level9starting.transform.rotation;
        }
        // Stage 15 schedules no timed spawns; only its root object and spawn point are set.
        if (getLevel == 15)
        {
            RenderSettings.skybox = two;
            level15object.SetActive(true);
            player.transform.position = this.level10starting.transform.position;
            player.transform.rotation = this.level10starting.transform.rotation;
        }
        if (getLevel == 16)
        {
            rain.SetActive(true);
            Invoke("soldier74", 4f);
            Invoke("soldier75", 1f);
            Invoke("soldier76", 4f);
            Invoke("soldier77", 6f);
            Invoke("soldier78", 8f);
            level16object.SetActive(true);
            player.transform.position = this.level10starting.transform.position;
            player.transform.rotation = this.level10starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 17)
        {
            // Stages 17 to 20 follow the stage 16 pattern with their own soldierN ranges and spawn
            // points, and each of them activates level16object.
            rain.SetActive(true);
            Invoke("soldier79", 4f);
            Invoke("soldier80", 1f);
            Invoke("soldier81", 4f);
            Invoke("soldier82", 6f);
            Invoke("soldier83", 8f);
            level16object.SetActive(true);
            player.transform.position = this.level9starting.transform.position;
            player.transform.rotation = this.level9starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 18)
        {
            rain.SetActive(true);
            Invoke("soldier84", 4f);
            Invoke("soldier85", 1f);
            Invoke("soldier86", 4f);
            Invoke("soldier87", 6f);
            Invoke("soldier88", 8f);
            level16object.SetActive(true);
            player.transform.position = this.level8starting.transform.position;
            player.transform.rotation = this.level8starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 19)
        {
            rain.SetActive(true);
            Invoke("soldier89", 4f);
            Invoke("soldier90", 1f);
            Invoke("soldier91", 4f);
            Invoke("soldier92", 6f);
            Invoke("soldier93", 8f);
            level16object.SetActive(true);
            player.transform.position = this.level7starting.transform.position;
            player.transform.rotation = this.level7starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 20)
        {
            rain.SetActive(true);
            Invoke("soldier94", 4f);
            Invoke("soldier95", 1f);
            Invoke("soldier96", 4f);
            Invoke("soldier97", 6f);
            Invoke("soldier98", 8f);
            level16object.SetActive(true);
            player.transform.position = this.level6starting.transform.position;
            player.transform.rotation = this.level6starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        // Tutorial stage with a 20 s first hint, using civilianimg in place of soldierimg.
        if (getLevel == 21)
        {

           
            bnd21.SetActive(true);
            player.GetComponent<InputControl>().enabled = false;
            civilianimg.SetActive(true);
            level21text1.SetActive(true);
            Invoke("showlevel21text2", 20);
            cf2canvas.SetActive(false);
            RenderSettings.skybox = two;
            player.transform.position = this.level11starting.transform.position;
            player.transform.rotation = this.level11starting.transform.rotation;
        }
        if (getLevel == 22)
        {
            Invoke("soldier104", 4f);
            Invoke("soldier105", 1f);
            Invoke("soldier106", 4f);
            Invoke("soldier107", 6f);
            Invoke("soldier108", 8f);
            level22object.SetActive(true);
            player.transform.position = this.level12starting.transform.position;
            player.transform.rotation = this.level12starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 23)
        {
            Invoke("soldier109", 4f);
            Invoke("soldier110", 1f);
            Invoke("soldier111", 4f);
            Invoke("soldier112", 6f);
            Invoke("soldier113", 8f);
            level23object.SetActive(true);
            RenderSettings.skybox = two;
            player.transform.position = this.level13starting.transform.position;
            player.transform.rotation = this.level13starting.transform.rotation;
        }
        if (getLevel == 24)
        {
            Invoke("soldier114", 4f);
            Invoke("soldier115", 1f);
            Invoke("soldier116", 4f);
            Invoke("soldier117", 6f);
            Invoke("soldier118", 8f);
            level24object.SetActive(true);
            player.transform.position = this.level14starting.transform.position;
            player.transform.rotation = this.level14starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 25)
        {
            Invoke("soldier119", 4f);
            Invoke("soldier120", 1f);
            Invoke("soldier121", 4f);
            Invoke("soldier122", 6f);
            Invoke("soldier123", 8f);
            level25object.SetActive(true);
            player.transform.position = this.level15startingpoint.transform.position;
            player.transform.rotation = this.level15startingpoint.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 26)
        {
            rain.SetActive(true);
            Invoke("soldier124", 4f);
            Invoke("soldier125", 1f);
            Invoke("soldier126", 4f);
            Invoke("soldier127", 6f);
            Invoke("soldier128", 8f);
            level26object.SetActive(true);
            player.transform.position = this.level11starting.transform.position;
            player.transform.rotation = this.level11starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 27)
        {
            rain.SetActive(true);
            Invoke("soldier129", 4f);
            Invoke("soldier130", 1f);
            Invoke("soldier131", 4f);
            Invoke("soldier132", 6f);
            Invoke("soldier133", 8f);
            level27object.SetActive(true);
            player.transform.position = this.level12starting.transform.position;
            player.transform.rotation = this.level12starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 28)
        {
            rain.SetActive(true);
            // soldier132 and soldier133 are also scheduled by stage 27. Here they fire at 4 s and
            // 1 s.
            Invoke("soldier132", 4f);
            Invoke("soldier133", 1f);
            Invoke("soldier134", 4f);
            Invoke("soldier135", 6f);
            Invoke("soldier136", 8f);
            level28object.SetActive(true);
            player.transform.position = this.level13starting.transform.position;
            player.transform.rotation = this.level13starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 29)
        {
            rain.SetActive(true);
            Invoke("soldier137", 4f);
            Invoke("soldier138", 1f);
            Invoke("soldier139", 4f);
            Invoke("soldier140", 6f);
            Invoke("soldier141", 8f);
            level29object.SetActive(true);
            player.transform.position = this.level14starting.transform.position;
            player.transform.rotation = this.level14starting.transform.rotation;
            RenderSettings.skybox = two;
        }
        if (getLevel == 30)
        {
            rain.SetActive(true);
            Invoke("soldier142", 4f);
            Invoke("soldier143", 1f);
            Invoke("soldier144", 4f);
            Invoke("soldier145", 6f);
            Invoke("soldier146", 8f);
            level30objects.SetActive(true);
            player.transform.position = this.level15startingpoint.transform.position;
            player.transform.rotation = this.level15startingpoint.transform.rotation;
            RenderSettings.skybox = two;
        }

        #endregion

    }

    /// <summary>
    /// Polls the static signals once per frame. Each block acts and then resets its flag, so each
    /// raised signal is handled once even though the flag is shared with other scripts.
    /// </summary>
    private void Update()
    {
       
        // rewarded 1 and 2 open the health and time revive offers and hide the control canvas and
        // main camera. HandleShowResult1 or HandleShowResult2 turns these back on after a finished
        // ad.
        if (rewarded == 1)
        {
            cf2canvas.SetActive(false);
            rewardedpanelshow.SetActive(true);
            maincame.SetActive(false);
            rewarded = 0;

        }
        if (rewarded == 2)
        {
            cf2canvas.SetActive(false);
            rewardedpanelshow2.SetActive(true);
            maincame.SetActive(false);
            rewarded = 0;
        }
		// Each kill adds one to kill and refreshes the died label; for example, the third kill
		// shows "3".
		if (killstatus == 1) {
		
			kill = kill + 1;
			print("kill:"+kill);
            died.text = "" + kill;
			killstatus = 0;
		}

		if (headshotstatus == 1) {
		
			head = head + 1;
			headd.text = "" + head;
			print("head" + head);
			headshotstatus = 0;

		}





		// This block runs in one frame. The base reward of 250 Score, 15 "scoree" and 250 xp is
		// saved right away. The panel, ads and extra stars follow 3 seconds later in
		// showlevelcomplete.
		if (levelcomplete == 1) {
            // Turns off the active object tagged Timer before the result panel appears.
            // FindGameObjectWithTag finds active objects only.
            GameObject.FindGameObjectWithTag("Timer").SetActive(false);
            // levelcomp saves unlock progress now, three seconds before the panel. This way
            // progress is stored even if the scene is left before showlevelcomplete runs.
            levelcomp();
            // Three seconds after the last kill, showlevelcomplete opens the result panel.
            Invoke("showlevelcomplete", 3f);
			// For example, Score 1000 becomes 1250 here. With both extra stars, one stage yields
			// 750 Score, 55 scoree and 750 xp in total.
			int Score = PlayerPrefs.GetInt ("Score");
			Score = Score + 250;
			print (Score);
			PlayerPrefs.SetInt ("Score", Score);
			LeaderboardManager.scoreupdate = true;
		

			int Gold = PlayerPrefs.GetInt ("scoree");
			Gold = Gold + 15;
			print (Gold);
			PlayerPrefs.SetInt ("scoree", Gold);

			int Xp = PlayerPrefs.GetInt ("xp");
			Xp = Xp + 250;

			PlayerPrefs.SetInt ("xp", Xp);

			EnemyCounter.lastEnemy = false;
            levelcomplete = 0;
		}

		// The fail panel opens 2 seconds later. The flag is cleared at once, so only one call is
		// scheduled.
		if (levelfailed == 1) {
            Invoke("showlevelfailed", 2f);
            
                levelfailed = 0;
			
            
						
		}

    }

		

    /// <summary>
    /// The banner is removed before the scene changes, and Start shows it again for stages above 2.
    /// restart stays 1 through the load because it is static, until Start in this scene sets it
    /// back to 0.
    /// </summary>
    public void onrestart()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        restart = 1;
        SceneManager.LoadScene("levelselection");
    }
    public void onnext()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        nextlevel = 1;
        SceneManager.LoadScene("levelselection");
    }

    /// <summary>
    /// Freezes play: input and the main camera go off, the time scale becomes 0 and the resume
    /// panel opens. The banner moves from the top to the bottom by being removed and re-created
    /// under the same name, except on stages 1 and 2. While the scale is 0, pending spawns and
    /// tutorial steps wait for onresume.
    /// </summary>
    public void pause()
    {
        player.GetComponent<InputControl>().enabled = false;
        maincame.SetActive(false);
        admob.Admob.Instance().removeBanner("defaultBanner");

        if (getLevel != 1 && getLevel != 2)
        {


admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cf2canvas.SetActive(false);
        Time.timeScale = 0;
        resumePanel.SetActive(true);
    }


    /// <summary>
    /// Undoes pause, and the banner goes back to the top for stages above 2. Input is turned on 0.4
    /// s later through chotadelay rather than here. The time scale is restored first because Invoke
    /// counts scaled time and would not advance while the scale is 0.
    /// </summary>
    public void onresume()
    {
        cf2canvas.SetActive(true);
        maincame.SetActive(true);
        resumePanel.SetActive(false);
        admob.Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1;
        Invoke("chotadelay", 0.4f);
        if (getLevel != 1 && getLevel != 2)
        {


admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        }
    }

    /// <summary>
    /// Removes the banner and loads mainmenu. If this is called from the pause panel, the time
    /// scale is still 0 when mainmenu loads.
    /// </summary>
    public void home()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");

        SceneManager.LoadScene("mainmenu");

    }

    /// <summary>
    /// Runs 3 s after the completion signal. It hides every stage root, shows at most one
    /// full-screen ad, and opens the result panel with the first tick. It then sets the stage's
    /// flags and label and schedules timestar (after 1 s) and headstar (after 2 or 2.5 s) when
    /// their conditions hold.
    /// </summary>
    void showlevelcomplete() {

       
        maincame.SetActive(false);
        levl1object.SetActive(false);
        level2object.SetActive(false);
        level3object.SetActive(false);
        level4object.SetActive(false);
        level5object.SetActive(false);
        level6object.SetActive(false);
        level7object.SetActive(false);
        level8object.SetActive(false);
        level9object.SetActive(false);
        level10object.SetActive(false);
        level11object.SetActive(false);
        level12object.SetActive(false);
        level13object.SetActive(false);
        level14object.SetActive(false);
        level15object.SetActive(false);
        level16object.SetActive(false);
        level17object.SetActive(false);
        level18objct.SetActive(false);
        level19object.SetActive(false);
        level20object.SetActive(false);
        level21object.SetActive(false);
        level22object.SetActive(false);
        level23object.SetActive(false);
        level24object.SetActive(false);
        level25object.SetActive(false);
        level26object.SetActive(false);
        level27object.SetActive(false);
        level28object.SetActive(false);
        level29object.SetActive(false);
        level30objects.SetActive(false);

      // Ads are tried in a fixed order, and only the first one that is ready is shown: Heyzap
      // interstitial, Heyzap video, AdMob interstitial, then the default Unity Ads placement. If
      // none is ready, the panel opens without an ad.
      if (Heyzap.HZInterstitialAd.isAvailable())
        {

            Heyzap.HZInterstitialAd.show();
        }
        else if (Heyzap.HZVideoAd.isAvailable())
        {
            Heyzap.HZVideoAd.show();
        }
        else if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();


        }
        else if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        // The top banner is shown here for every stage, including 1 and 2; stage 30 removes it
        // again below.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        levelcompletePanel.SetActive(true);

        cf2canvas.SetActive(false);
        // tick is the completion mark; timestar adds secondtick and headstar adds thirdtick.
        tick.SetActive(true);
        #region level1-10completepanelstars
        // Each stage block shows leveltext[stage - 1], sets that stage's flags, and writes
        // L<stage>Time = 1 when the time star is earned.
        if (getLevel == 1)
        {
            achievement1 = true;
        
            leveltext[0].SetActive(true);
            // The second star needs more than 60 seconds left on the timer. For example,
            // timeofEach = 61 earns it and 60 does not. timestar gives the reward 1 second later.
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L1Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 2)
        {
            eight = true;
            leveltext[1].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L2Time", 1);
                Invoke("timestar", 1);

            }

        }
        if (getLevel == 3)
        {
           
            leveltext[2].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L3Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 4)
        {
            One11 = true;
            leveltext[3].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L4Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 5)
        {
            leveltext[4].SetActive(true);
            achievement2 = true;
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L5Time", 1);
                Invoke("timestar", 1);

            }
        }

        if (getLevel == 6)
        {
            seven = true;
            leveltext[5].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L6Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 7)
        {
            leveltext[6].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L7Time", 1);
                Invoke("timestar", 1);

            }

        }
        if (getLevel == 8)
        {
            two12 = true;
            leveltext[7].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L8Time", 1);

                Invoke("timestar", 1);
            }
        }
        if (getLevel == 9)
        {
            leveltext[8].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L9Time", 1);
                secondtick.SetActive(true);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 10)
        {
            six = true;
            leveltext[9].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L10Time", 1);
               
                Invoke("timestar", 1);

            }
        }
        
        #endregion
        #region level11-20
        if (getLevel == 11)
        {
            achievement3 = true;
            leveltext[10].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L11Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 12)
        {
            three33 = true;
            leveltext[11].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L12Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 13)
        {
            nine = true;
            leveltext[12].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L13Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 14)
        {
            leveltext[13].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L14Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 15)
        {
            leveltext[14].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L15Time", 1);
                Invoke("timestar", 1);

            }

        }
        if (getLevel == 16)
        {
            four44 = true;
            leveltext[15].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L16Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 17)
        {
            leveltext[16].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L17Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 18)
        {
            leveltext[17].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {

                PlayerPrefs.SetInt("L18Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 19)
        {
            leveltext[18].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L19Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 20)
        {
            achievement4 = true;
            five = true;
            leveltext[19].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L20Time", 1);
                Invoke("timestar", 1);

            }
        }

        #endregion

        #region level21-30
        if (getLevel == 21)
        {
            leveltext[20].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L21Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 22)
        {
            leveltext[21].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L22Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 23)
        {
            leveltext[22].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L23Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 24)
        {
            leveltext[23].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L24Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 25)
        {
            leveltext[24].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L25Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 26)
        {
            leveltext[25].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L26Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 27)
        {
            leveltext[26].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L27Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 28)
        {
            leveltext[27].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L28Time", 1);
                Invoke("timestar", 1);

            }
        }
        if (getLevel == 29)
        {
            leveltext[28].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L29Time", 1);
                Invoke("timestar", 1);

            }
        }
        // Final stage: shows the congratulations panel, which congoffs closes, and removes the
        // banner that was just shown above.
        if (getLevel == 30)
        {
            achievement5 = true;
            admob.Admob.Instance().removeBanner("defaultBanner");
            congrtaspanel.SetActive(true);
            admob.Admob.Instance().removeBanner("defaultBanner");
            leveltext[29].SetActive(true);
            if (timecontrol.timeofEach > 60)
            {
                PlayerPrefs.SetInt("L30Time", 1);
                Invoke("timestar", 1);
            }
        }
        #endregion

        #region head
        // First half of the head star rule: these stages need health1.value of at least 300, so
        // 300 earns it and 299.5 does not. The whole chain, including the headshot region, is one
        // if/else-if, so at most one headstar call is scheduled.
        if ((getLevel == 1 && health1.value >= 300))
        {
            PlayerPrefs.SetInt("L1Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 2 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L2Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 3 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L3Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 4 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L4Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 6 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L6Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 8 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L8Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 9 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L9Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 10 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L10Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 11 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L11Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 13 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L13Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 14 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L14Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 16 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L16Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 17 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L17Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 18 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L18Head", 1);
            Invoke("headstar", 2);
        }
        else if(getLevel== 19 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L19Head", 1);
            Invoke("headstar", 2f);
        }
        else if (getLevel == 20 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L20Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 26 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L26Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 27 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L27Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 28 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L28Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 29 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L29Head", 1);
            Invoke("headstar", 2);
        }
        else if (getLevel == 30 && health1.value >= 300)
        {
            PlayerPrefs.SetInt("L30Head", 1);
            Invoke("headstar", 2);
        }       
        #endregion
        #region headshots
        else if (getLevel == 5 &&  head >= 1)
        {
            PlayerPrefs.SetInt("L5Head", 1);
            Invoke("headstar", 2.5f);

        }
        else if (getLevel == 7 && head >= 2)
        {
            PlayerPrefs.SetInt("L7Head", 1);
            Invoke("headstar", 2.5f);

        }
        else if (getLevel == 12 && head >= 2)
        {
            PlayerPrefs.SetInt("L12Head", 1);
            Invoke("headstar", 2.5f);

        }
        else if (getLevel == 15 && head >= 2)
        {
            PlayerPrefs.SetInt("L15Head", 1);
            Invoke("headstar", 2.5f);

        }
        else if (getLevel == 21 && head >= 3)
        {
            PlayerPrefs.SetInt("L21Head", 1);
            Invoke("headstar", 2.5f);

        }
        else if (getLevel == 22 && head >= 3)
        {
            PlayerPrefs.SetInt("L22Head", 1);
            Invoke("headstar", 2.5f);

        }
        else if (getLevel == 23 && head >= 3)
        {
            PlayerPrefs.SetInt("L23Head", 1);
            Invoke("headstar", 2.5f);

        }
        else if (getLevel == 24 && head >= 3)
        {
            PlayerPrefs.SetInt("L24Head", 1);
            Invoke("headstar", 2.5f);

        }
        else if (getLevel == 25 && head >= 3)
        {
            PlayerPrefs.SetInt("L25Head", 1);
            Invoke("headstar", 2.5f);

        }

        #endregion

    }
    /// <summary>
    /// Runs 2 s after the failure signal. It opens the fail panel and hides the control canvas and
    /// main camera, but leaves the time scale as it is.
    /// </summary>
    void showlevelfailed()
    {
        levelfailedpanel.SetActive(true);
        cf2canvas.SetActive(false);
        maincame.SetActive(false);
    }

    /// <summary>
    /// Opens an external web page through Application.OpenURL.
    /// </summary>
    public void congmor()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
    }

    public void congoffs()
    {
        congrtaspanel.SetActive(false);
    }

    /// <summary>
    /// Records progress for the saved stage. levelUnlocked holds the highest stage completed and
    /// only rises: finishing stage 6 with 5 stored writes 6, while replaying stage 3 writes
    /// nothing. Once the stored value is 29 or more it no longer changes, so finishing stage 30
    /// with 29 stored leaves 29. levelselection.levlset becomes 1 after stage 10 and 2 after stage
    /// 20.
    /// </summary>
    public void levelcomp()
    {
        int getLevel = PlayerPrefs.GetInt("level");
        if (getLevel > PlayerPrefs.GetInt("levelUnlocked"))
        {
            if (PlayerPrefs.GetInt("levelUnlocked") < 29)
                PlayerPrefs.SetInt("levelUnlocked", getLevel );
        }
        if (getLevel == 10)
        {
            levelselection.levlset = 1;
        }
        if (getLevel == 20)
        {
            levelselection.levlset = 2;
        }

        // The key is the stage number followed by "star", for example "7star" for stage 7.
        PlayerPrefs.SetInt(getLevel + "star", 1);

    }
    /// <summary>
    /// soldier and soldier1 to soldier146 are Invoke targets named by string in Start and in the
    /// tutorial-end methods, and each one switches on one element of soldiers. An index past the
    /// end of the array throws IndexOutOfRangeException when the call fires, so the array length
    /// must cover every index used.
    /// </summary>
    void soldier()
    {
        soldiers[0].SetActive(true);

    }
    void soldier1()
    {
        soldiers[1].SetActive(true);
    }
    void soldier2()
    {
        soldiers[2].SetActive(true);
    }
    void soldier3()
    {
        soldiers[3].SetActive(true);
    }
    void soldier4()
    {
        soldiers[4].SetActive(true);
    }

    void soldier5()
    {
        soldiers[5].SetActive(true);
    }
    void soldier6()
    {
        soldiers[6].SetActive(true);
    }
    void soldier7()
    {
        soldiers[7].SetActive(true);
    }

    void soldier8()
    {
        soldiers[8].SetActive(true);
    }
    void soldier9()
    {
        soldiers[9].SetActive(true);
    }
    void soldier10()
    {
        soldiers[10].SetActive(true);
    }
    void soldier11()
    {
        soldiers[11].SetActive(true);
    }
    void soldier12()
    {
        soldiers[12].SetActive(true);
    }
    void soldier13()
    {
        soldiers[13].SetActive(true);
    }
    void soldier14()
    {
        soldiers[14].SetActive(true);
    }
    void soldier15()
    {
        soldiers[15].SetActive(true);
    }
    void soldier16()
    {
        soldiers[16].SetActive(true);
    }
    void soldier17()
    {
        soldiers[17].SetActive(true);
    }
    void soldier18()
    {
        soldiers[18].SetActive(true);
    }
    void soldier19()
    {
        soldiers[19].SetActive(true);
    }
    void soldier20()
    {
        soldiers[20].SetActive(true);
    }
    void soldier21()
    {
        soldiers[21].SetActive(true);
    }
    void soldier22()
    {
        soldiers[22].SetActive(true);
    }
    void soldier23()
    {
        soldiers[23].SetActive(true);
    }
    void soldier24()
    {
        soldiers[24].SetActive(true);
    }
    void soldier25()
    {
        soldiers[25].SetActive(true);
    }
    void soldier26()
    {
        soldiers[26].SetActive(true);
    }
    void soldier27()
    {
        soldiers[27].SetActive(true);
    }
    void soldier28()
    {
        soldiers[28].SetActive(true);
    }
    void soldier29()
    {
        soldiers[29].SetActive(true);
    }
    void soldier30()
    {
        soldiers[30].SetActive(true);
    }
    void soldier31()
    {
        soldiers[31].SetActive(true);
    }
    void soldier32()
    {
        soldiers[32].SetActive(true);
    }
    void soldier33()
    {
        soldiers[33].SetActive(true);
    }
    void soldier34()
    {
        soldiers[34].SetActive(true);
    }
    void soldier35()
    {
        soldiers[35].SetActive(true);
    }
    void soldier36()
    {
        soldiers[36].SetActive(true);
    }
    void soldier37()
    {
        soldiers[37].SetActive(true);
    }
    void soldier38()
    {
        soldiers[38].SetActive(true);
    }
    void soldier39()
    {
        soldiers[39].SetActive(true);
    }
    void soldier40()
    {
        soldiers[40].SetActive(true);
    }
    void soldier41()
    {
        soldiers[41].SetActive(true);
    }
    void soldier42()
    {
        soldiers[42].SetActive(true);
    }
    void soldier43()
    {
        soldiers[43].SetActive(true);
    }
    void soldier44()
    {
        soldiers[44].SetActive(true);
    }
    void soldier45()
    {
        soldiers[45].SetActive(true);
    }
    void soldier46()
    {
        soldiers[46].SetActive(true);
    }
    void soldier47()
    {
        soldiers[47].SetActive(true);
    }
    void soldier48()
    {
        soldiers[48].SetActive(true);
    }
    void soldier49()
    {
        soldiers[49].SetActive(true);
    }
    void soldier50()
    {
        soldiers[50].SetActive(true);
    }
    void soldier51()
    {
        soldiers[51].SetActive(true);
    }
    void soldier52()
    {
        soldiers[52].SetActive(true);
    }
    void soldier53()
    {
        soldiers[53].SetActive(true);
    }
    void soldier54()
    {
        soldiers[54].SetActive(true);
    }
    void soldier55()
    {
        soldiers[55].SetActive(true);
    }
    void soldier56()
    {
        soldiers[56].SetActive(true);
    }
    void soldier57()
    {
        soldiers[57].SetActive(true);
    }
    void soldier58()
    {
        soldiers[58].SetActive(true);
    }
    void soldier59()
    {
        soldiers[59].SetActive(true);
    }
    void soldier60()
    {
        soldiers[60].SetActive(true);
    }
    void soldier61()
    {
        soldiers[61].SetActive(true);
    }
    void soldier62()
    {
        soldiers[62].SetActive(true);
    }
    void soldier63()
    {
        soldiers[63].SetActive(true);
    }
    void soldier64()
    {
        soldiers[64].SetActive(true);
    }
    void soldier65()
    {
        soldiers[65].SetActive(true);
    }
    void soldier66()
    {
        soldiers[66].SetActive(true);
    }
    void soldier67()
    {
        soldiers[67].SetActive(true);
    }
    void soldier68()
    {
        soldiers[68].SetActive(true);
    }
    void soldier69()
    {
        soldiers[0].SetActive(true);
    }
    void soldier70()
    {
        soldiers[1].SetActive(true);
    }
    void soldier71()
    {
        soldiers[2].SetActive(true);
    }
    void soldier72()
    {
        soldiers[72].SetActive(true);
    }
    void soldier73()
    {
        soldiers[73].SetActive(true);
    }
    void soldier74()
    {
        soldiers[74].SetActive(true);
    }
    void soldier75()
    {
        soldiers[75].SetActive(true);
    }
    void soldier76()
    {
        soldiers[76].SetActive(true);
    }
    void soldier77()
    {
        soldiers[77].SetActive(true);
    }
    void soldier78()
    {
        soldiers[78].SetActive(true);
    }
    void soldier79()
    {
        soldiers[79].SetActive(true);
    }
    void soldier80()
    {
        soldiers[80].SetActive(true);
    }
    void soldier81()
    {
        soldiers[81].SetActive(true);
    }
    void soldier82()
    {
        soldiers[82].SetActive(true);
    }
    void soldier83()
    {
        soldiers[83].SetActive(true);
    }
    void soldier84()
    {
        soldiers[84].SetActive(true);
    }
    void soldier85()
    {
        soldiers[85].SetActive(true);
    }
    void soldier86()
    {
        soldiers[86].SetActive(true);
    }
    void soldier87()
    {
        soldiers[87].SetActive(true);
    }
    void soldier88()
    {
        soldiers[88].SetActive(true);
    }
    void soldier89()
    {
        soldiers[89].SetActive(true);
    }
    void soldier90()
    {
        soldiers[90].SetActive(true);
    }
    void soldier91()
    {
        soldiers[91].SetActive(true);
    }
    void soldier92()
    {
        soldiers[92].SetActive(true);
    }
    void soldier93()
    {
        soldiers[93].SetActive(true);
    }
    void soldier94()
    {
        soldiers[94].SetActive(true);
    }
    void soldier95()
    {
        soldiers[95].SetActive(true);
    }
    void soldier96()
    {
        soldiers[96].SetActive(true);
    }
    void soldier97()
    {
        soldiers[97].SetActive(true);
    }
    void soldier98()
    {
        soldiers[98].SetActive(true);
    }
    void soldier99()
    {
        soldiers[99].SetActive(true);
    }
    void soldier100()
    {
        soldiers[100].SetActive(true);
    }
    void soldier101()
    {
        soldiers[101].SetActive(true);
    }
    void soldier102()
    {
        soldiers[102].SetActive(true);
    }
    void soldier103()
    {
        soldiers[103].SetActive(true);
    }
    void soldier104()
    {
        soldiers[104].SetActive(true);
    }
    void soldier105()
    {
        soldiers[105].SetActive(true);
    }
    void soldier106()
    {
        soldiers[106].SetActive(true);
    }
    void soldier107()
    {
        soldiers[107].SetActive(true);
    }
    void soldier108()
    {
        soldiers[108].SetActive(true);
    }
    void soldier109()
    {
        soldiers[109].SetActive(true);
    }
    void soldier110()
    {
        soldiers[110].SetActive(true);
    }
    void soldier111()
    {
        soldiers[111].SetActive(true);
    }
    void soldier112()
    {
        soldiers[112].SetActive(true);
    }
    void soldier113()
    {
        soldiers[113].SetActive(true);
    }
    void soldier114()
    {
        soldiers[114].SetActive(true);
    }
    void soldier115()
    {
        soldiers[115].SetActive(true);
    }
    void soldier116()
    {
        soldiers[116].SetActive(true);
    }
    void soldier117()
    {
        soldiers[117].SetActive(true);
    }
    void soldier118()
    {
        soldiers[118].SetActive(true);
    }
    void soldier119()
    {
        soldiers[119].SetActive(true);
    }
    void soldier120()
    {
        soldiers[120].SetActive(true);
    }
    void soldier121()
    {
        soldiers[121].SetActive(true);
    }
    void soldier122()
    {
        soldiers[122].SetActive(true);
    }
    void soldier123()
    {
        soldiers[123].SetActive(true);
    }
    void soldier124()
    {
        soldiers[124].SetActive(true);
    }
    void soldier125()
    {
        soldiers[125].SetActive(true);
    }
    void soldier126()
    {
        soldiers[126].SetActive(true);
    }
    void soldier127()
    {
        soldiers[127].SetActive(true);
    }
    void soldier128()
    {
        soldiers[128].SetActive(true);
    }
    void soldier129()
    {
        soldiers[129].SetActive(true);
    }
    void soldier130()
    {
        soldiers[130].SetActive(true);
    }
    void soldier131()
    {
        soldiers[131].SetActive(true);
    }
    void soldier132()
    {
        soldiers[132].SetActive(true);
    }
    void soldier133()
    {
        soldiers[133].SetActive(true);
    }
    void soldier134()
    {
        soldiers[134].SetActive(true);
    }
    void soldier135()
    {
        soldiers[135].SetActive(true);
    }
    void soldier136()
    {
        soldiers[136].SetActive(true);
    }
    void soldier137()
    {
        soldiers[137].SetActive(true);
    }
    void soldier138()
    {
        soldiers[138].SetActive(true);
    }
    void soldier139()
    {
        soldiers[139].SetActive(true);
    }
    void soldier140()
    {
        soldiers[140].SetActive(true);
    }
    void soldier141()
    {
        soldiers[141].SetActive(true);
    }
    void soldier142()
    {
        soldiers[142].SetActive(true);
    }
    void soldier143()
    {
        soldiers[143].SetActive(true);
    }
    void soldier144()
    {
        soldiers[144].SetActive(true);
    }
    void soldier145()
    {
        soldiers[145].SetActive(true);
    }
    /// <summary>
    /// This is the highest index scheduled, used by stage 30 at 4 s.
    /// </summary>
    void soldier146()
    {
        soldiers[146].SetActive(true);
    }

    /// <summary>
    /// Awards the time star: 250 Score, 20 "scoree" and 250 xp. It sets star3, which headstar checks
    /// for the "awesome" effect.
    /// </summary>
    void timestar()
    {
        
       // Read, add, write on PlayerPrefs: for example, Score 1250 after the base reward becomes
       // 1500 here.
       int Score = PlayerPrefs.GetInt("Score");
        Score = Score + 250;
        print(Score);
        PlayerPrefs.SetInt("Score", Score);
        LeaderboardManager.scoreupdate = true;
        int Gold = PlayerPrefs.GetInt("scoree");
        Gold = Gold + 20;
        print(Gold);
        PlayerPrefs.SetInt("scoree", Gold);

        int Xp = PlayerPrefs.GetInt("xp");
        Xp = Xp + 250;

        PlayerPrefs.SetInt("xp", Xp);

        two2.SetActive(true);
        secondtick.SetActive(true);
        star3 = true;
        star1[0].GetComponent<AudioSource>().enabled = true;
        star1[0].SetActive(true);
       
    }

    /// <summary>
    /// Awards the head star with the same amounts as timestar. Because headstar runs 1 to 1.5 s
    /// after timestar, star3 is already set when both stars are earned, and the "awesome" panel
    /// follows.
    /// </summary>
    void headstar()
    {

       // The same read, add, write as timestar: when both stars are earned, Score goes from 1500
       // to 1750 here.
       int Score = PlayerPrefs.GetInt("Score");
        Score = Score + 250;
        print(Score);
        PlayerPrefs.SetInt("Score", Score);
        LeaderboardManager.scoreupdate = true;
       

        int Gold = PlayerPrefs.GetInt("scoree");
        Gold = Gold + 20;
        print(Gold);
        PlayerPrefs.SetInt("scoree", Gold);

        int Xp = PlayerPrefs.GetInt("xp");
        Xp = Xp + 250;
        
        PlayerPrefs.SetInt("xp", Xp);

        
       
        four4.SetActive(true);
        star2[0].SetActive(true);
        star4 = true;
        thirdtick.SetActive(true);
        // If the time star was not earned, star3 stays false, and the run ends with the head star
        // but without the awesome effect.
        if (star3 && star4)
        {

            Invoke("awesome", 1f);
        }
    }

    /// <summary>
    /// Runs 1 s after headstar, only when both extra stars were earned. It shows the awesome badge
    /// and turns on the result panel's Animator.
    /// </summary>
    void awesome()
    {
        awsome.SetActive(true);
        levelcompletePanel.GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Health revive offer: plays the Unity Ads placement "rewardedVideo" with HandleShowResult1 as
    /// the callback. If the placement is not ready, tryagain is shown instead; okk closes it and
    /// the revive panel stays open.
    /// </summary>
    public void ShowRewardedAd1()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult1 };
            Advertisement.Show("rewardedVideo", options );
            print("sdsds");
        }
        else
        {
            tryagain.SetActive(true);
        }
    }

    /// <summary>
    /// Only a finished ad grants the revive. Hit points are set to 500, the controls, camera and
    /// time scale come back, and flagyhit is cleared 2 s later. A skipped ad changes nothing, so
    /// rewardedpanelshow stays open; a failed one sets the time scale to 0.
    /// </summary>
    void HandleShowResult1(UnityEngine.Advertisements.ShowResult result1)
    {
        switch (result1)
        {
               case UnityEngine.Advertisements.ShowResult.Finished:
                rewardedpanelshow.SetActive(false);
                cf2canvas.SetActive(true);
                Time.timeScale = 1;
                print("sdsdsdsds");
                player.gameObject.GetComponent<FPSPlayer>().hitPoints = 500;
               
                maincame.SetActive(true);
                
                Invoke("clearflagyhit", 2f);
                Debug.Log("The ad was successfully shown.");
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:

                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Time.timeScale = 0;
                break;
        }
    }
    void clearflagyhit()
    {
        flagyhit = false;
    }

    public void ShowRewardedAd2()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult2 };
            Advertisement.Show("rewardedVideo", options);
            print("sdsds");
        }
        else
        {
            tryagain.SetActive(true);
        }
    }

    /// <summary>
    /// Time revive: a finished ad sets timecontrol.timeofEach to 50 and StopLevelTime to 1, and
    /// TimeFlag clears flagying1 2 s later. The value 50 sits under the more-than-60 check for the
    /// time star in showlevelcomplete; whether that star is reachable afterwards depends on how
    /// timecontrol changes timeofEach.
    /// </summary>
    void HandleShowResult2(UnityEngine.Advertisements.ShowResult result1)
    {
        switch (result1)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                rewardedpanelshow2.SetActive(false);
                cf2canvas.SetActive(true);
                Time.timeScale = 1;
                print("sdsdsdsds");
                timecontrol.StopLevelTime = 1;
                timecontrol.timeofEach = 50f;
                maincame.SetActive(true);
               
                Invoke("TimeFlag", 2f);
                Debug.Log("The ad was successfully shown.");
                break;

            case UnityEngine.Advertisements.ShowResult.Skipped:

                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Time.timeScale = 0;
                break;
        }
    }
    /// <summary>
    /// Runs 2 s after a finished time-revive ad.
    /// </summary>
    void  TimeFlag()
    {
        timecontrol.flagying1 = false;
    }

    /// <summary>
    /// Declining a revive clears flagyhit and opens the fail panel directly, without the 2-second
    /// delay used by showlevelfailed.
    /// </summary>
    public void no()
    {
        flagyhit = false;
        admob.Admob.Instance().removeBanner("defaultBanner");
        levelfailedpanel.SetActive(true);
        cf2canvas.SetActive(false);
        maincame.SetActive(false);
        // Clearing levelfailed here keeps Update from also scheduling showlevelfailed for a
        // failure signal that has not been handled yet.
        levelfailed = 0;
    }
    /// <summary>
    /// Closes the tryagain notice shown when the rewarded ad was not ready.
    /// </summary>
    public void okk()
    {
        tryagain.SetActive(false);
    }

    /// <summary>
    /// Tutorial step 2, about 10 s after Start. endlevel1tutorial follows 10 s later.
    /// </summary>
    void showlevel1text2()
    {
        soldierimg.SetActive(false );
        level1textone.SetActive(false);
        sniperimg.SetActive(true );
        levl1texttwo.SetActive(true);
        Invoke("endlevel1tutorial", 10);
    }

    /// <summary>
    /// Ends the stage 1 tutorial: hints go off, input and the control canvas come on, and the stage
    /// root is activated. Enemies then appear at 5, 15, 30 and 40 s from here, so on the full path
    /// the first one appears about 25 s after Start (10 + 10 + 5).
    /// </summary>
    void endlevel1tutorial()
    {
        sniperimg.SetActive(false );
        player.GetComponent<InputControl>().enabled = true;
        levl1texttwo.SetActive(false);
        bndwalabutton.SetActive(false);
        cf2canvas.SetActive(true);
        levl1object.SetActive(true);
        Invoke("soldier", 5);
        Invoke("soldier1", 15);
        Invoke("soldier2", 30);
        Invoke("soldier3", 40);
    }

    /// <summary>
    /// Skip button: runs both tutorial steps at once and cancels the steps still scheduled, so
    /// the panels do not come back and the spawns are scheduled once.
    /// </summary>
    public void bnd()
    {
        // showlevel1text2 itself schedules endlevel1tutorial, so the CancelInvoke calls must come
        // after both direct calls. Placed before them, that fresh 10 s call would survive and run
        // the tutorial end a second time with a second set of spawns. The soldierN calls keep
        // their own names, so these cancels leave them alone.
        showlevel1text2();
        endlevel1tutorial();
        CancelInvoke("showlevel1text2");
        CancelInvoke("endlevel1tutorial");
        main.SetActive(false);
        bndwalabutton.SetActive(false);
    }

    /// <summary>
    /// Second step of the stage 11 tutorial, 12 s after Start; endlevel11tutorial follows 9 s
    /// later.
    /// </summary>
    void showlevel11text2()
    {
        soldierimg.SetActive(false );
        levl11text1.SetActive(false);
        sniperimg.SetActive(true);
        level11text2.SetActive(true);
        Invoke("endlevel11tutorial", 9);
    }

    /// <summary>
    /// Stage 11 enemies appear at 1, 4 and 6 s from here. On the full path, soldiers[30] appears
    /// about 22 s after Start (12 + 9 + 1).
    /// </summary>
    void endlevel11tutorial()
    {
        sniperimg.SetActive(false );
        level11text2.SetActive(false);
        bnd11.SetActive(false);
        player.GetComponent<InputControl>().enabled = true;
        cf2canvas.SetActive(true);
        level11object.SetActive(true);
        Invoke("soldier30", 1f);
        Invoke("soldier31", 4f);
        Invoke("soldier32", 6f);
    }

    /// <summary>
    /// Skips the stage 11 tutorial and cancels its scheduled steps, as in bnd.
    /// </summary>
    public void bnd1()
    {
        showlevel11text2();
        endlevel11tutorial();
        // As in bnd, these cancels follow the direct calls because showlevel11text2 schedules
        // endlevel11tutorial again.
        CancelInvoke("showlevel11text2");
        CancelInvoke("endlevel11tutorial");
        main.SetActive(false);
        bnd11.SetActive(false);
    }

    /// <summary>
    /// Second step of the stage 21 tutorial, 20 s after Start; endlevel21tutorial follows 10 s
    /// later.
    /// </summary>
    void showlevel21text2()
    {
        civilianimg.SetActive(false );
        level21text1.SetActive(false);
        sniperimg.SetActive(true );
        levle21text2.SetActive(true);
        Invoke("endlevel21tutorial", 10);
    }

    /// <summary>
    /// Stage 21 enemies appear 1 to 8 s from here, and soldier99 and soldier101 share the 4 s
    /// delay. On the full path, soldiers[100] appears about 31 s after Start (20 + 10 + 1).
    /// </summary>
    void endlevel21tutorial()
    {
        sniperimg.SetActive(false );
        levle21text2.SetActive(false);
        bnd21.SetActive(false);
        player.GetComponent<InputControl>().enabled = true;
        cf2canvas.SetActive(true);
        level21object.SetActive(true);
        Invoke("soldier99", 4f);
        Invoke("soldier100", 1f);
        Invoke("soldier101", 4f);
        Invoke("soldier102", 6f);
        Invoke("soldier103", 8f);
    }

    /// <summary>
    /// Skips the stage 21 tutorial and cancels its scheduled steps, as in bnd.
    /// </summary>
    public void bnnd2()
    {
        showlevel21text2();
        endlevel21tutorial();
        // These cancels follow the direct calls for the same reason as in bnd.
        CancelInvoke("showlevel21text2");
        CancelInvoke("endlevel21tutorial");
        main.SetActive(false);
        bnd21.SetActive(false);
    }

    /// <summary>
    /// Turns player input back on. onresume calls it 0.4 s after the time scale returns to 1.
    /// </summary>
    public void chotadelay()
    {
        player.GetComponent<InputControl>().enabled = true;
    }
}
