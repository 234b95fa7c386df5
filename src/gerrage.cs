/*
 * Runs a weapon selection screen. Start resets the counters and the static gunselection, shows the
 * stored "player" name and "Score" from PlayerPrefs, and sets timeScale to 1. Button handlers open
 * or close three animated panels by toggling an Animator bool, or load another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class gerrage : MonoBehaviour {



	public Animator gun1panel;

	public Animator gun2panel;

    public Animator gun3panel;

	public Text text;
	public Button nextBtn;
	int score_user;
	int Guncount;
	public Text score;
	public static int backof;
	public static int gunselection=0;
	void Start () 
	{

		Guncount=0;

		score_user=0;

		gunselection=0;
		text.text= string.Empty + PlayerPrefs.GetString ("player");

		// Restores normal time so that Animator-driven panels and any time-scaled logic run even
		// if timeScale was changed before this scene loaded.
		Time.timeScale=1f;

		score.text = PlayerPrefs.GetInt ("Score").ToString();

	}
	
	// Update is called once per frame
	void Update () 
	{


			
	}

	public void back()
	{
		// The banner is removed by the same "defaultBanner" id the garage screen uses when it
		// shows it.
		Admob.Instance().removeBanner ("defaultBanner");
		backof = 1;
		SceneManager.LoadScene("mainmenu");
	}

	public void select()
	{
		SceneManager.LoadScene ("levelselection");

	}

	public void gun1()
	{
		
		// Each panel has its own bool parameter ("panel", "gun2", "gun3"), and each name must
		// match its Animator controller.
		gun1panel.SetBool("panel",true);

	}

	public void gun1wapis()
	{

		gun1panel.SetBool("panel",false);
	}


	public void gun2()
	{
		
		gun2panel.SetBool("gun2",true);

	}

	public void gun2wapis()
	{

		gun2panel.SetBool("gun2",false);
	}

	public void gun3()
	{
		gun3panel.SetBool("gun3",true);

	}

	public void gun3wapis()
	{

		gun3panel.SetBool("gun3",false);
	}











}
