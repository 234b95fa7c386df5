/*
 * Drives the level-selection scene. It reads saved progress and currency from PlayerPrefs, unlocks
 * level buttons and star icons, computes progress percentages for each mode, and moves the player
 * from a mode panel to a level panel. Start picks which panel opens from the static mode value and
 * gamemanag.nextlevel, then counts active tagged star and level objects to fill three pairs of
 * progress bars. Each levelN method shows a confirmation image, and levelNcontinue saves the
 * chosen level, spends 5 refill energy and starts loadingpanelOn, which shows ads and loads the
 * gameplay scene. The mode buttons tomba, navy and downn play a one-time intro before their
 * delayed method shows the level panel and recounts that mode's progress.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using admob;
public class levelselection : MonoBehaviour {
	public Text text;
	public Text text10;
	public Text leveltext10;
	public Text refilltext;
	public Text gold;
	public Text score;
	public Text text20;
	public Text leveltext20;
	public Text text30;
	public Text leveltext30;
	public GameObject levelselectionpanel;
	public GameObject loadingpanel;
	public GameObject level1image;
	public GameObject level2image;
	public GameObject level3image;
	public GameObject level4image;
	public GameObject level5image;
	public GameObject level6image;
	public GameObject level7image;
	public GameObject level8image;
	public GameObject level9image;
	public GameObject level10image;
	public GameObject level11image;
	public GameObject level12image;
	public GameObject level13image;
	public GameObject level14image;
	public GameObject level15image;
	public GameObject level16image;
	public GameObject level17image;
	public GameObject level18image;
	public GameObject level19image;
	public GameObject level20image;
	public GameObject level21image;
	public GameObject level22image;
	public GameObject level23image;
	public GameObject level24image;
	public GameObject level25image;
	public GameObject level26image;
	public GameObject level27image;
	public GameObject level28image;
	public GameObject level29image;
	public GameObject level30image;
	/// <summary>
	/// Levellocks and Levels are indexed by level number minus one. Start enables entries 0 through
	/// the saved levelUnlocked value, so both arrays need at least levelUnlocked+1 elements or that
	/// loop throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Levellocks;
	public Button[] Levels;
	public ScrollRect scroller;
	/// <summary>
	/// stars, star2 and star3 hold three icons per level, with index n-1 belonging to level n.
	/// Start shows each one when its saved flag ("L{n}Time", "{n}star", "L{n}Head") equals 1.
	/// </summary>
	public GameObject[]stars;
	public GameObject[]star2;
	public GameObject[]star3;
	public GameObject refillpanel;
	public GameObject anim;
	/// <summary>
	/// These arrays are refilled by FindGameObjectsWithTag each time progress is counted, and only
	/// their lengths are used to derive the percentages.
	/// </summary>
	private GameObject[]stars10;
	private GameObject[]stars20;
	private GameObject[]stars30;
	public GameObject tombcam;
	public GameObject navalcam;
	public GameObject downton;
	public GameObject modepanel;
	public GameObject patti;
	//modes

	public Image percntimgstar;
	public Image percentageimagmission;
	public Image percntimgstar1;
	public Image percentageimagmission1;
	public Image percntimgstar2;
	public Image percentageimagmission2;


	private GameObject[]levels10;
	private GameObject[]levels20;
	private GameObject[]levels30;

	/// <summary>
	/// Percentages from 0 to 100 for levels reached (the *level fields) and stars earned (the *per
	/// fields) in each of the three modes. Start resets them to zero before recounting.
	/// </summary>
	private float first10level;
	private float second20level;
	private float thirtylevel;


	private float first10per;
	private float second20per;
	private float thirtyper;
	public Button modelock1;
	public Button modelock2;


	public static int restart=0;

	/// <summary>
	/// Static so it survives scene loads. tomba, navy and downn set it to 1, 2 or 3, and Start
	/// reads it to reopen that mode's part of the scroll view when gamemanag.nextlevel is 1.
	/// </summary>
	public static float mode;
	public GameObject soundon;
	public GameObject soundof;
	public GameObject tombtext1;
	public GameObject navaltext1;
	public GameObject doentowntext1;

	/// <summary>
	/// Static request from other code to open on the mode panel. Start treats 1 and 2 the same way
	/// and resets the value to 0, so each request applies once.
	/// </summary>
	public static int levlset;

	void Start () {
		// The second and third mode buttons become clickable once 10 and 20 levels are unlocked.
		// Below those counts they keep whatever interactable state the scene gives them.
		if(PlayerPrefs.GetInt("levelUnlocked")>=10){
			modelock1.interactable=true;
		}
		if(PlayerPrefs.GetInt("levelUnlocked")>=20){
			modelock2.interactable=true;
		}


		// Both conditions must hold. The scroll value places the view at the start (mode 1), the
		// middle (0.5, mode 2) or the end (mode 3) of the horizontal level strip. Any other
		// combination opens the mode panel instead.
		if (mode==1&gamemanag.nextlevel==1) {

			modepanel.SetActive (false);
			levelselectionpanel.SetActive (true);
			scroller.horizontalScrollbar.value = 0;
		
		}
		else if (mode == 2&gamemanag.nextlevel==1) {

			modepanel.SetActive (false);
			levelselectionpanel.SetActive (true);
			scroller.horizontalScrollbar.value = 0.5f;
		
		} else if (mode == 3&gamemanag.nextlevel==1) {

			modepanel.SetActive (false);
			levelselectionpanel.SetActive (true);
			scroller.horizontalScrollbar.value = 1;
		
		} 
		else {
			modepanel.SetActive (true);
			levelselectionpanel.SetActive (false);
		}

		// Runs after the mode check, so a pending levlset request overrides it and always lands on
		// the mode panel.
		if (levlset == 1) {
		
			modepanel.SetActive (true);
			levelselectionpanel.SetActive (false);
			levlset = 0;
		}
		if (levlset == 2) {

			modepanel.SetActive (true);
			levelselectionpanel.SetActive (false);
			levlset = 0;
		
		}

		// The banner is named "defaultBanner" so loadingpanelOn, back1 and the mode intros can
		// remove it by that name.
		Admob.Instance ().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER,0,"defaultBanner");

		// Shows refill energy, gold (stored under "scoree") and score. Keys that were never set
		// read as 0.
		refilltext.text = "" + PlayerPrefs.GetInt ("refillInergy");
		gold.text = PlayerPrefs.GetInt ("scoree").ToString ();

		score.text = PlayerPrefs.GetInt ("Score").ToString ();


		first10per = 0;
		first10level = 0;
		second20level = 0;
		second20per = 0;
		thirtylevel = 0;
		thirtyper = 0;

		// Only the values 1 and 2 change the icon. Any other stored value, including an unset key,
		// leaves soundon as the scene has it.
		if (PlayerPrefs.GetInt ("soundon") == 1) {
			soundon.SetActive (true);
		} else if (PlayerPrefs.GetInt ("soundon") == 2) {
			soundon.SetActive (false);
		}




		// The bound is inclusive. With levelUnlocked at 3, buttons and lock objects 0 through 3
		// are enabled, four entries in all. This means the first level is open even when the key
		// is unset and reads 0.
		int i = PlayerPrefs.GetInt ("levelUnlocked");
		for (int j = 0; j <= i; j++) {
			
			print ("herr");
			Levels [j].interactable = true;

			Levellocks [j].gameObject.SetActive (true);
		}


		// Covers levels 1 to levelUnlocked+1, the same levels as the loop above, using zero-based
		// indexes through i2-1. For example, i2 = 4 checks "L4Time", "4star" and "L4Head" and
		// lights stars[3], star2[3] and star3[3].
		for(int i2 = 1; i2 <= i+1; i2++){
			if (PlayerPrefs.GetInt ("L"+i2+"Time") == 1) {
				
				stars [i2 - 1].SetActive (true);

			}
			if (PlayerPrefs.GetInt (""+i2+"star") == 1) {
				star2 [i2 - 1].SetActive (true);

			}
			if (PlayerPrefs.GetInt ("L"+i2+"Head") == 1) {
				star3 [i2-1].SetActive (true);

			}
		}






		// The progress counts are taken from the star and lock objects active right after the
		// loops above. FindGameObjectsWithTag skips inactive objects, so this has to run after
		// them, with the level panel that holds them shown until the counts are taken. Each mode
		// has 10 levels with 3 stars each, so stars are divided by 30: 12 tagged stars give 40%
		// and a fill of 0.4.
		bool levelpanelshown = levelselectionpanel.activeSelf;
		levelselectionpanel.SetActive (true);
		stars10 = GameObject.FindGameObjectsWithTag ("10star");


		float starcount10 = stars10.Length;
		// With 10 active stars this gives 33.33, shown as "33%" after RoundToInt, while the fill
		// keeps 0.333.
		first10per = (starcount10/ 30) * 100;
		text10.text = Mathf.RoundToInt (first10per) + "%";
		percntimgstar.fillAmount = first10per / 100;



	levels10 = GameObject.FindGameObjectsWithTag ("10level");


		float levelcount10 = levels10.Length;
		// Each mode has ten levels, so 7 active objects tagged "10level" give 70% and a fill of
		// 0.7.
		first10level = (levelcount10/ 10) * 100;
		leveltext10.text = Mathf.RoundToInt (first10level) + "%";
		percentageimagmission.fillAmount = first10level / 100;

		//stars20

		stars20 = GameObject.FindGameObjectsWithTag ("20star");


// Uses the same formulas as the first mode, applied to objects tagged "20star" and "20level".
float starcount20 = stars20.Length;
		second20per = (starcount20/ 30) * 100;
		text20.text =Mathf.RoundToInt (second20per) + "%";
		print (second20per);
		percntimgstar1.fillAmount = second20per / 100;

	levels20=GameObject.FindGameObjectsWithTag ("20level");

		float levelcount20 = levels20.Length;
		second20level = (levelcount20/ 10) * 100;
		leveltext20.text = Mathf.RoundToInt (second20level) + "%";
		percentageimagmission1.fillAmount = second20level / 100;

		stars30 = GameObject.FindGameObjectsWithTag ("30star");


// Uses the same formulas again, for objects tagged "30star" and "30level".
float starcount30 = stars30.Length;
		thirtyper = (starcount30/ 30) * 100;
		text30.text =Mathf.RoundToInt (thirtyper)+ "%";
		percntimgstar2.fillAmount = thirtyper / 100;

		levels30 = GameObject.FindGameObjectsWithTag ("30level");
		float levelcount30 = levels30.Length;

		thirtylevel = (levelcount30/ 10) * 100;
		leveltext30.text =Mathf.RoundToInt (thirtylevel) + "%";
		percentageimagmission2.fillAmount = thirtylevel / 100;
		// Restores the visibility chosen earlier, so showing the panel temporarily for counting
		// does not override the mode-panel choice.
		levelselectionpanel.SetActive (levelpanelshown);






		text.text = ""+PlayerPrefs .GetString("player");
		// Resets the time scale, since another scene may have left it paused. WaitForSeconds in
		// loadingpanelOn runs on scaled time and would never finish at zero.
		Time.timeScale = 1;

		// A gamemanag.restart value of 1 sends the player straight back into gameplay, using the
		// level already saved under "level". The flag is cleared so the next visit stays on this
		// scene.
		if (gamemanag.restart == 1) {
			StartCoroutine (loadingpanelOn ());
			gamemanag.restart = 0;
		
		} else {
			loadingpanel.SetActive (false);
		}
	}
	void Update () {


	}

	/// <summary>
	/// Shows the confirmation image for level 1, and level2 through level30 do the same with their
	/// own image. The matching continue method actually starts the level.
	/// </summary>
	public void level1(){
		level1image.SetActive (true);   

	}

	/// <summary>
	/// Saves the chosen level under "level" before checking energy, so the value is stored even
	/// when the refill panel opens. loadingpanelOn later reads it to decide on ads. The other
	/// continue methods repeat this flow with their own level number.
	/// </summary>
	public void level1continue(){

		PlayerPrefs.SetInt ("level",1);

		int i = PlayerPrefs.GetInt ("refillInergy");

		// Only an energy of exactly 0 blocks play and opens the refill panel. Any other value
		// starts the level and subtracts 5, so 20 becomes 15.
		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			
			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);
                
			refilltext.text = "" + i;  
			// anim stays visible until loadingpanelOn hides it two seconds later.
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level2(){
		level2image.SetActive (true);   

	}
	public void level2continue(){

		PlayerPrefs.SetInt ("level",2);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {

			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level3(){
		level3image.SetActive (true);   


	}
	public void level3continue(){

		PlayerPrefs.SetInt ("level",3);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {

			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level4(){
		level4image.SetActive (true);   

	}
	public void level4continue(){

		PlayerPrefs.SetInt ("level",4);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level5(){
		level5image.SetActive (true);   

	}
	public void level5continue(){

		PlayerPrefs.SetInt ("level",5);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);


		} else {
			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level6(){
		level6image.SetActive (true);   

	}
	public void level6continue(){

		PlayerPrefs.SetInt ("level",6);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
 
		} else {
			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level7(){
		level7image.SetActive (true);   

	}
	public void level7continue(){

		PlayerPrefs.SetInt ("level",7);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level8(){
		level8image.SetActive (true);   

	}
	public void level8continue(){

		PlayerPrefs.SetInt ("level",8);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}


	}
	public void level9(){
		level9image.SetActive (true);   

	}
	public void level9continue(){

		PlayerPrefs.SetInt ("level",9);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level10(){
		level10image.SetActive (true);   

	}
	/// <summary>
	/// Same flow as level1continue, storing 10 under "level".
	/// </summary>
	public void level10continue(){

		PlayerPrefs.SetInt ("level",10);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level11(){
		level11image.SetActive (true);   

	}
	public void level11continue(){

		PlayerPrefs.SetInt ("level",11);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level12(){
		level12image.SetActive (true);   

	}
	public void level12continue(){

		PlayerPrefs.SetInt ("level",12);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level13(){
		level13image.SetActive (true);   

	}
	public void level13continue(){

		PlayerPrefs.SetInt ("level",13);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);

			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level14(){
		level14image.SetActive (true);   

	}
	public void level14continue(){

		PlayerPrefs.SetInt ("level",14);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}
	}
	public void level15(){
		level15image.SetActive (true);   

	}
	public void level15continue(){

		PlayerPrefs.SetInt ("level",15);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}


	}
	public void level16(){
		level16image.SetActive (true);   

	}
	public void level16continue(){

		PlayerPrefs.SetInt ("level",16);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level17(){
		level17image.SetActive (true);   

	}
	public void level17continue(){

		PlayerPrefs.SetInt ("level",17);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level18(){
		level18image.SetActive (true);   

	}
	public void level18continue(){

		PlayerPrefs.SetInt ("level",18);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level19(){
		level19image.SetActive (true);   

	}
	public void level19continue(){

		PlayerPrefs.SetInt ("level",19);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level20(){
		level20image.SetActive (true);   

	}
	/// <summary>
	/// Same flow as level1continue, storing 20 under "level".
	/// </summary>
	public void level20continue(){

		PlayerPrefs.SetInt ("level",20);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}
	}
	public void level21(){
		level21image.SetActive (true);   

	}
	public void level21continue(){

		PlayerPrefs.SetInt ("level",21);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level22(){
		level22image.SetActive (true);   

	}
	public void level22continue(){

		PlayerPrefs.SetInt ("level",22);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level23(){
		level23image.SetActive (true);   

	}
	public void level23continue(){

		PlayerPrefs.SetInt ("level",23);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level24(){
		level24image.SetActive (true);   

	}
	public void level24continue(){

		PlayerPrefs.SetInt ("level",24);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level25(){
		level25image.SetActive (true);   

	}
	public void level25continue(){

		PlayerPrefs.SetInt ("level",25);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level26(){
		level26image.SetActive (true);   

	}
	public void level26continue(){

		PlayerPrefs.SetInt ("level",26);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level27(){
		level27image.SetActive (true);   

	}
	public void level27continue(){

		PlayerPrefs.SetInt ("level",27);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level28(){
		level28image.SetActive (true);   

	}
	public void level28continue(){

		PlayerPrefs.SetInt ("level",28);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level29(){
		level29image.SetActive (true);   

	}
	public void level29continue(){

		PlayerPrefs.SetInt ("level",29);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}
	public void level30(){
		level30image.SetActive (true);   

	}
	/// <summary>
	/// Same flow as level1continue, storing 30 under "level".
	/// </summary>
	public void level30continue(){

		PlayerPrefs.SetInt ("level",30);

		int i = PlayerPrefs.GetInt ("refillInergy");

		if (i == 0) {
			refillpanel.SetActive (true);
		} else {
			anim.SetActive (true);
			
			i = i - 5;

			PlayerPrefs.SetInt ("refillInergy", i);

			refilltext.text = "" + i; 
			StartCoroutine (loadingpanelOn ());
		}

	}


	/// <summary>
	/// Returns from the level panel to the mode panel without reloading. The progress figures stay
	/// as last counted.
	/// </summary>
	public void back(){
		modepanel.SetActive (true);
		levelselectionpanel.SetActive (false);

	}
	public void back1(){
		// when the user hits the exit button called this method

		Admob.Instance().removeBanner ("defaultBanner");

		// The banner is removed before leaving so it is not left showing over the next scene.
		SceneManager.LoadScene ("gerrage");

	}

	/// <summary>
	/// Trades 15 gold for 10 energy, and with less than 15 gold nothing changes. For example, 40
	/// gold and 0 energy become 25 gold and 10 energy.
	/// </summary>
	public void goldbuyrefuill(){

		int i = PlayerPrefs.GetInt ("scoree");

		if (i >= 15) {

			i = i - 15;

			PlayerPrefs.SetInt ("scoree", i);

			gold.text =  "" + i; 

			int j = PlayerPrefs.GetInt ("refillInergy");
			j = j + 10;
			PlayerPrefs.SetInt ("refillInergy", j);
			// Reads back the saved value instead of using j; the two are equal here.
			refilltext.text=""+PlayerPrefs.GetInt("refillInergy");
		}
	}

	/// <summary>
	/// Timed hand-off to the gameplay scene: 2 seconds with anim shown, then the loading panel for
	/// 3 seconds, then "FPS Prefab Sandbox" loads. The level saved under "level" decides the ads.
	/// Levels 1 and 2 get none, while higher levels get an interstitial if one is ready and a
	/// medium-rectangle banner.
	/// </summary>
	IEnumerator loadingpanelOn(){
		Admob.Instance().removeBanner ("defaultBanner");

		yield return new WaitForSeconds (2f);
		// FindGameObjectWithTag finds only active objects, so an object tagged "NewPanel" must be
		// active at this point.
		GameObject Panel =  GameObject.FindGameObjectWithTag("NewPanel");
		Panel.SetActive (false);

		anim.SetActive (false);
	
		if (PlayerPrefs.GetInt ("level")>2) 
		{
			// The interstitial is shown only if it has already loaded; otherwise it is skipped
			// without waiting.
			if (Admob.Instance ().isInterstitialReady ()) 
			{
				Admob.Instance ().showInterstitial ();

			} 
	
		} 
		loadingpanel.gameObject.SetActive (true);

		if (PlayerPrefs.GetInt ("level")>2) {
			Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT,0,"defaultBanner");
		}

		yield return new WaitForSeconds (3f);
		// Removes the medium-rectangle banner so it does not stay over the gameplay scene.
		Admob.Instance().removeBanner ("defaultBanner");

		SceneManager.LoadScene ("FPS Prefab Sandbox");

	}



	/// <summary>
	/// Opens mode 1. On the first ever selection ("tomb" not 1) it shows the intro camera and text
	/// for 20 seconds before tomvideodelay runs; later selections call it at once. The flag is
	/// saved immediately, so leaving during the intro still counts as seen.
	/// </summary>
	public void tomba(){
		mode = 1;
		modepanel.SetActive (false);
		patti.SetActive (false);
		if (PlayerPrefs.GetInt ("tomb") != 1) {
			tombcam.SetActive (true);
			tombtext1.SetActive (true);
			Admob.Instance().removeBanner ("defaultBanner");
			// Invoke finds the method by its name string, so renaming tomvideodelay without
			// changing this string silently breaks the delayed call.
			Invoke ("tomvideodelay", 20);
			PlayerPrefs.SetInt ("tomb", 1);
		} else {
			tomvideodelay ();
		}

	}
	/// <summary>
	/// Same pattern as tomba for mode 2, with a 25-second intro and the "navy" flag.
	/// </summary>
	public void navy(){
		mode = 2;
		patti.SetActive (false);
		modepanel.SetActive (false);
		if (PlayerPrefs.GetInt ("navy") != 1) {
			navalcam.SetActive (true);
			navaltext1.SetActive (true);
			Admob.Instance().removeBanner ("defaultBanner");
			// The name string must match navyviddelay exactly for the delayed call to run.
			Invoke ("navyviddelay", 25);
			PlayerPrefs.SetInt ("navy", 1);
		} else {
			navyviddelay ();

		}
	}
	/// <summary>
	/// Same pattern as tomba for mode 3, with a 20-second intro and the "downtown" flag.
	/// </summary>
	public void downn(){
		mode = 3;


		patti.SetActive (false);
		modepanel.SetActive (false);
		if (PlayerPrefs.GetInt ("downtown") != 1) {
			Admob.Instance().removeBanner ("defaultBanner");
			downton.SetActive (true);
			doentowntext1.SetActive (true);
			// The name string must match dowdelayvid exactly for the delayed call to run.
			Invoke ("dowdelayvid", 20);
			PlayerPrefs.SetInt ("downtown", 1);
		} else {
			dowdelayvid ();
		}




	}

	/// <summary>
	/// Ends the mode 1 intro, or runs straight after tomba. It shows the level panel scrolled to
	/// the start and recounts only mode 1's stars and levels. The panel is activated before the tag
	/// searches so its active children can be found.
	/// </summary>
	void tomvideodelay(){

		tombcam.SetActive (false);

		levelselectionpanel.SetActive (true);
		tombtext1.SetActive (false);
		patti.SetActive (true);
		scroller.horizontalScrollbar.value = 0;

		stars10 = GameObject.FindGameObjectsWithTag ("10star");


		float starcount10 = stars10.Length;
		first10per = (starcount10/ 30) * 100;
		text10.text = Mathf.RoundToInt (first10per) + "%";
		percntimgstar.fillAmount = first10per / 100;



		levels10 = GameObject.FindGameObjectsWithTag ("10level");


		float levelcount10 = levels10.Length;
		first10level = (levelcount10/ 10) * 100;
		leveltext10.text = Mathf.RoundToInt (first10level) + "%";
		percentageimagmission.fillAmount = first10level / 100;
	}
	/// <summary>
	/// Mode 2 version of tomvideodelay: the scroll moves to the middle (0.5) and only "20star" and
	/// "20level" objects are counted.
	/// </summary>
	void navyviddelay(){

		navalcam.SetActive (false);

		levelselectionpanel.SetActive (true);
		navaltext1.SetActive (false);
		patti.SetActive (true);
		scroller.horizontalScrollbar.value = 0.5f;
		//stars20
		stars20 = GameObject.FindGameObjectsWithTag ("20star");


		float starcount20 = stars20.Length;
		second20per = (starcount20/ 30) * 100;
		text20.text =Mathf.RoundToInt (second20per) + "%";
		print (second20per);
		percntimgstar1.fillAmount = second20per / 100;

		levels20=GameObject.FindGameObjectsWithTag ("20level");

		float levelcount20 = levels20.Length;
		second20level = (levelcount20/ 10) * 100;
		leveltext20.text = Mathf.RoundToInt (second20level) + "%";
		percentageimagmission1.fillAmount = second20level / 100;

	}

	/// <summary>
	/// Mode 3 version of tomvideodelay: the scroll moves to the end (1) and only "30star" and
	/// "30level" objects are counted.
	/// </summary>
	void dowdelayvid(){
		downton.SetActive (false);

		levelselectionpanel.SetActive (true);
		doentowntext1.SetActive (false);
		patti.SetActive (true);


		scroller.horizontalScrollbar.value = 1;
		stars30 = GameObject.FindGameObjectsWithTag ("30star");


		float starcount30 = stars30.Length;
		thirtyper = (starcount30/ 30) * 100;
		text30.text =Mathf.RoundToInt (thirtyper)+ "%";
		percntimgstar2.fillAmount = thirtyper / 100;

		levels30 = GameObject.FindGameObjectsWithTag ("30level");
		float levelcount30 = levels30.Length;

		thirtylevel = (levelcount30/ 10) * 100;
		leveltext30.text =Mathf.RoundToInt (thirtylevel) + "%";
		percentageimagmission2.fillAmount = thirtylevel / 100;

	}
	/// <summary>
	/// Closes the refill panel that a continue method opens when energy is 0.
	/// </summary>
	public void of(){
		refillpanel.SetActive (false);
	}
}
