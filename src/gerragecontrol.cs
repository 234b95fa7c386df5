/*
 * Runs a car garage screen. Start shows the top banner unless "ADSUNLOCK" is 1, shows only Cars[0]
 * and prints the stored "Score". Each ClickcarN handler sets the static carselection, shows that
 * car, and checks its "CarN" PlayerPrefs flag to show or hide the purchase panel, a lock image and
 * the Next button. purchaseItem then reads carselection to charge the price, set the flag and
 * unlock the UI. PlayerPrefs holds all lasting state, so unlocks and the score persist across
 * scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Car garage: shows one car model at a time, gates locked cars behind a purchase panel, and spends
/// the stored "Score" to unlock them.
/// </summary>
public class gerragecontrol : MonoBehaviour {

	public static int carselection;
	public Button nextBtn;
	public Text score;
	int score_user;
	/// <summary>
	/// Indexed by carselection. For car n (1 to 4), LockImage[n-1] is its lock, and car 0 has no
	/// lock entry.
	/// </summary>
	public GameObject[] Cars;
	public GameObject[] LockImage;
	public GameObject PurchaseItem;
	public GameObject LessCashPanel;

	public GameObject removebutoncar;
	void Start () 
	{

		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{

			Admob.Instance().showBannerRelative(AdSize.SmartBanner,AdPosition.TOP_CENTER, 0, "defaultBanner");
		}


		score_user=0;
		carselection=0;

		// Hides every car and then shows index 0. Cars needs at least one element, or Cars[0]
		// throws.
		for (int i = 0; i < Cars.Length; i++)
		{

			Cars [i].gameObject.SetActive (false);
		}
		Cars [0].SetActive (true);

		score.text = PlayerPrefs.GetInt ("Score").ToString();

	}
	
	// Update is called once per frame
	void Update () 
	{

		// Polls PlayerPrefs on every frame, so the button hides as soon as another part of the
		// game sets "unlokingcars" to 1.
		if (PlayerPrefs.GetInt ("unlokingcars") == 1)
		{

			removebutoncar.SetActive (false);
		}

		
	}

	public void next()
	{

		Admob.Instance().removeBanner ("defaultBanner");
		SceneManager.LoadScene ("levelselection");
	}

	public void back()
	{

		Admob.Instance().removeBanner ("defaultBanner");
		SceneManager.LoadScene ("MAINMENU");

	}


	/// <summary>
	/// Car 0 needs no purchase flag. Selecting it always hides the purchase panel and every lock
	/// image, and enables Next.
	/// </summary>
	public void Clickcar1()
	{
		carselection = 0;

		for (int i = 0; i < Cars.Length; i++)
		{

			Cars [i].gameObject.SetActive (false);
		}
		Cars [0].gameObject.SetActive (true);
		PurchaseItem.gameObject.SetActive (false);

		for (int i = 0; i < LockImage.Length; i++) {

			LockImage [i].gameObject.SetActive (false);
		}
		nextBtn.interactable=true;

	}


	public void Clickcar2()
	{
		carselection = 1;

		for (int i = 0; i < Cars.Length; i++)
		{

			Cars [i].gameObject.SetActive (false);
		}
		Cars [1].gameObject.SetActive (true);


		// The flag key is "Car" plus carselection, so index 1 reads "Car1" and uses LockImage[0].
		// Clickcar3 to Clickcar5 follow the same pattern with the next index.
		if(PlayerPrefs.GetInt("Car1")!=1)
		{
			
			PurchaseItem.gameObject.SetActive (true);

			// Clears every lock image first so that only the selected car's lock stays visible
			// after switching from another locked car.
			for (int i = 0; i < LockImage.Length; i++)
			{

				LockImage [i].gameObject.SetActive (false);
				nextBtn.interactable=false;
			}
			LockImage [0].SetActive (true);

		}
		else
		{

			for (int i = 0; i < LockImage.Length; i++) {

				LockImage [i].gameObject.SetActive (false);
			}

			PurchaseItem.gameObject.SetActive (false);
			LockImage [0].SetActive (false);
			nextBtn.interactable=true;

		}

	}

	public void Clickcar3()
	{
		carselection = 2;

		for (int i = 0; i < Cars.Length; i++)
		{

			Cars [i].gameObject.SetActive (false);
		}
		Cars [2].gameObject.SetActive (true);
		if(PlayerPrefs.GetInt("Car2")!=1)
		{

			for (int i = 0; i < LockImage.Length; i++)
			{

				LockImage [i].gameObject.SetActive (false);
			}

			PurchaseItem.gameObject.SetActive (true);
			LockImage [1].SetActive (true);
			nextBtn.interactable=false;

		}
		else
		{

			for (int i = 0; i < LockImage.Length; i++)
			{

				LockImage [i].gameObject.SetActive (false);
			}

			PurchaseItem.gameObject.SetActive (false);
			LockImage [1].SetActive (false);
			nextBtn.interactable=true;
				
		}
	}

	public void Clickcar4()
	{
		carselection = 3;

		for (int i = 0; i < Cars.Length; i++)
		{

			Cars [i].gameObject.SetActive (false);
		}
		Cars [3].gameObject.SetActive (true);


		if(PlayerPrefs.GetInt("Car3")!=1)
		{

			for (int i = 0; i < LockImage.Length; i++)
			{

				LockImage [i].gameObject.SetActive (false);
			}

			PurchaseItem.gameObject.SetActive (true);
			LockImage [2].SetActive (true);
			nextBtn.interactable=false;

		}
		else
		{

			for (int i = 0; i < LockImage.Length; i++)
			{

				LockImage [i].gameObject.SetActive (false);
			}

			PurchaseItem.gameObject.SetActive (false);
			LockImage [2].SetActive (false);
			nextBtn.interactable=true;

		}
	}

	public void Clickcar5()
	{
		carselection = 4;
		for (int i = 0; i < Cars.Length; i++)
		{

			Cars [i].gameObject.SetActive (false);
		}
		Cars [4].gameObject.SetActive (true);


		if(PlayerPrefs.GetInt("Car4")!=1)
		{

			for (int i = 0; i < LockImage.Length; i++) {

				LockImage [i].gameObject.SetActive (false);
			}

			PurchaseItem.gameObject.SetActive (true);
			LockImage[3].SetActive (true);
			nextBtn.interactable=false;
		}
		else
		{
			for (int i = 0; i < LockImage.Length; i++) {

				LockImage [i].gameObject.SetActive (false);
			}

			PurchaseItem.gameObject.SetActive (false);
				LockImage [3].SetActive (false);
			nextBtn.interactable=true;
				
		}
	}



	/// <summary>
	/// PURCHASECARS
	/// //
	/// </summary>
	public void purchaseItem()
	{

		// The price is 500 times carselection. With Score 1200, selecting index 2 costs 1000,
		// which leaves 200 and sets "Car2" to 1. With Score 800 the same choice only shows
		// LessCashPanel and changes nothing.
		if(carselection==1)
		{

			// The check and the deduction both read the stored "Score" rather than score_user, so
			// a balance exactly equal to the price is accepted and drops to 0.
			if(PlayerPrefs.GetInt ("Score") >= 500)
			{
				score_user=PlayerPrefs.GetInt("Score");
				score_user=score_user-500;
				PlayerPrefs.SetInt("Score",score_user);
				PlayerPrefs.SetInt ("Car1", 1);
				// Re-reads the saved value so the on-screen score matches what was stored.
				score.text = PlayerPrefs.GetInt ("Score").ToString ();
				PurchaseItem.gameObject.SetActive (false);
				LockImage [0].SetActive (false);
				nextBtn.interactable=true;
			}
			else
			{

				LessCashPanel.SetActive (true);
			}


		}

		if(carselection==2)
		{

			if(PlayerPrefs.GetInt ("Score") >= 1000)
			{
				score_user=PlayerPrefs.GetInt("Score");
				score_user=score_user-1000;
				PlayerPrefs.SetInt("Score",score_user);
				PlayerPrefs.SetInt ("Car2", 1);
				score.text = PlayerPrefs.GetInt ("Score").ToString ();
				PurchaseItem.gameObject.SetActive (false);
				LockImage [1].SetActive (false);
				nextBtn.interactable=true;
			}
			else
			{

				LessCashPanel.SetActive (true);
			}


		}


		if(carselection==3)
		{

			if(PlayerPrefs.GetInt ("Score") >= 1500)
			{
				score_user=PlayerPrefs.GetInt("Score");
				score_user=score_user-1500;
				PlayerPrefs.SetInt("Score",score_user);
				PlayerPrefs.SetInt ("Car3", 1);
				score.text = PlayerPrefs.GetInt ("Score").ToString ();
				PurchaseItem.gameObject.SetActive (false);
				LockImage [2].SetActive (false);
				nextBtn.interactable=true;
			}
			else
			{

				LessCashPanel.SetActive (true);
			}


		}

		if(carselection==4)
		{

			if(PlayerPrefs.GetInt ("Score") >= 2000)
			{
				score_user=PlayerPrefs.GetInt("Score");
				score_user=score_user-2000;
				PlayerPrefs.SetInt("Score",score_user);
				PlayerPrefs.SetInt ("Car4", 1);
				score.text = PlayerPrefs.GetInt ("Score").ToString ();
				PurchaseItem.gameObject.SetActive (false);
				LockImage [3].SetActive (false);
				nextBtn.interactable=true;
			}
			else
			{

				LessCashPanel.SetActive (true);
			}


		}


		if(carselection==5)
		{

			if(PlayerPrefs.GetInt ("Score") >= 2500)
			{
				score_user=PlayerPrefs.GetInt("Score");
				score_user=score_user-2500;
				PlayerPrefs.SetInt("Score",score_user);
				PlayerPrefs.SetInt ("Car5", 1);
				score.text = PlayerPrefs.GetInt ("Score").ToString ();
				PurchaseItem.gameObject.SetActive (false);
				LockImage [4].SetActive (false);
				nextBtn.interactable=true;
			}
			else
			{

				LessCashPanel.SetActive (true);
			}
				


		}
	}



	/// <summary>
	/// Only hides the warning. The purchase panel stays open so the player can pick another car.
	/// </summary>
	public void OK_lessCash()
	{

		LessCashPanel.SetActive (false);
	}


}
