using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
/// <summary>
/// Static state (health, paused, count, gamefailed, wave flags) survives scene reloads, so Start
/// must reset all of it before play resumes.
/// </summary>
public class game_manager : MonoBehaviour {
	public Image health_fill;
	public GameObject healthpanel;
	public GameObject pause_btn;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject wave_panel;
	public GameObject tim_show;
	public RectTransform pause_panel;
	public FPSInputControllerMobile fps;
	public static bool paused;
	public static float health = 100f;
	public Text timer;
	public static int count;
	public static int c_ount;
	public static bool wave1,wave2,wave3,wave4,wave5,wave6,wave7;
	public GameObject wave_text;
	public GameObject wave1_text;
	public GameObject wave3_text;
	public GameObject wave4_text;
	public GameObject wave5_text;
	public GameObject wave6_text;
	public GameObject wave7_text;
	/// <summary>
	/// Seconds before the first wave. Each wave N later resets it to 40 + 5N, giving 45, 50 … 75.
	/// </summary>
	float myTimer = 40f;
	public Text coin_show;
	public static int coin;
	public static int count_coin;
public RadarSystem radar;
	public GameObject coin_pan;
	public GameObject change_btn;
	public GameObject loading;
	AudioClip btn_click;
	public AudioSource ad;
	void Start () {
		counter = 0;
		CheckMusicPlayer ();
		coin = PlayerPrefs.GetInt ("my_points");
		btn_click = (AudioClip)Resources.Load ("Sounds/heavy_switch_click", typeof(AudioClip));
		coin_show.text = " " + PlayerPrefs.GetInt ("my_points");
		count = 0;
		health = 100f;
		health_fill.fillAmount = health / 100f;
		wave1 = false;
		wave2 = false;
		wave3 = false;
		wave4 = false;
		wave5 = false;
		wave6 = false;
		wave7 = false;
		paused = false;
		gamefailed = false;
		gamesucced = false;
		main_panel.SetActive (false);
		pause_panel_x = pause_panel.anchoredPosition3D.x;
		coin = 0;
		Advertisement.Initialize ("YOUR_GAME_ID");
	}
	private void CheckMusicPlayer(){
		// A stored 0 means music on. Any other value mutes every AudioSource via the global
		// listener.
		if (PlayerPrefs.GetInt ("Music") == 0) {
			AudioListener.pause = false;
		}else {
			AudioListener.pause = true;
		}
	}
	// when restart button clicked this function will be called and load the current playing level.
	int counter;
	public void Restart(){
		ad.PlayOneShot (btn_click);
		loading.SetActive (true);
		Application.LoadLevel(Application.loadedLevel );
		
	}
	//when home button is cliked on the game this funcion will be called and loads the main menu scene
	public void manu(){
		ad.PlayOneShot (btn_click);
		Application.LoadLevel(1);
	}
	//when pause button clicked this function pauses the game
	public void pause(){
		// Falls back to the InterstitialAdShow interstitial when no Unity Ads ad is ready.
		if (Advertisement.isReady ()) {
			Advertisement.Show ();
		} else {
				InterstitialAdShow.Instance.ShowInterstitial();
		}
		ad.PlayOneShot (btn_click);
		pause_btn.SetActive (false);
		gun1.SetActive (false);
		gun2.SetActive (false);
		// Slides the panel to 2700 units right of where it rests. Resume and restart slide it back
		// to its rest.
		StartCoroutine(TweenCall(pause_panel,pause_panel_x+2700,0,0f));
		pausing = StartCoroutine(pause_after_delay());
		fps.enabled = false;
		radar.enabled = false;
		coin_pan.SetActive (false);
		healthpanel.SetActive (false);
		wave_panel.SetActive (false);
		tim_show.SetActive (false);
		change_btn.SetActive (false);
	}
	Coroutine pausing;
	//this entire coroutine is used for correctly pausing the game and showing the pause panel after pause button clicked.
	IEnumerator pause_after_delay(){
		// The round timer keeps counting for these 0.1 s after the pause click.
		yield return new WaitForSeconds (0.1f);
		paused = true;
	}
	//when resume button clicked on the pause panel
	public void paused_resume(){
		ad.PlayOneShot (btn_click);
		StopCoroutine(pausing);
		paused = false;
		pause_btn.SetActive (true);
		gun1.SetActive (true);
		gun2.SetActive (true);
		StartCoroutine(TweenCall(pause_panel,pause_panel_x,0,0f));
		fps.enabled = true;
		radar.enabled = true;
		coin_pan.SetActive (true);
		healthpanel.SetActive (true);
		wave_panel.SetActive (true);
		tim_show.SetActive (true);
		change_btn.SetActive (true);
	}
	//when the main menu btn clicked on the pause panel
	public void paused_menu(){
		ad.PlayOneShot (btn_click);
		Application.LoadLevel(1);
	}
	//for pausing the game if the restart button is pressed on the pause panel
	public void paused_restart(){
		ad.PlayOneShot (btn_click);
		loading.SetActive (true);
		paused = false;
		pause_btn.SetActive (true);
		gun1.SetActive (true);
		gun2.SetActive (true);
		StartCoroutine(TweenCall(pause_panel,pause_panel_x,0,0f));
		fps.enabled = true;
		radar.enabled = true;
		coin_pan.SetActive (true);
		healthpanel.SetActive (true);
		wave_panel.SetActive (true);
		tim_show.SetActive (true);
		Application.LoadLevel(Application.loadedLevel );
		change_btn.SetActive (true);
	}
	//this entire function is used for placing the health inside the main health and counter
	void Update(){
		coin_show.text = " $" + PlayerPrefs.GetInt ("my_points");
		health_fill.fillAmount = health / 100f;
		// Read before the decrement and truncated, so 0.9 s left already shows 0.
		seconds_shown = (int)myTimer;
		if (myTimer > 0 && paused == false) {
			myTimer -= Time.deltaTime;
		}
		// Holds once the timer or health reaches zero. Nothing here resets gamefailed, so the game
		// stays failed until the scene reloads.
		if (myTimer <= 0 || health <= 0) {
			gamefailed = true;
			pause_btn.SetActive (false);
			gun1.SetActive (false);
			gun2.SetActive (false);
			radar.enabled = false;
			fps.enabled = false ;
			coin_pan.SetActive (false);
			healthpanel.SetActive (false);
			wave_panel.SetActive (false);
			tim_show.SetActive (false);
			change_btn.SetActive (false);
		}
		timer.text = seconds_shown.ToString ();
		// count is not changed in this class. Thresholds 2, 5, 9, 14, 20, 27, 35 start waves 1 to
		// 7; count 9 meets the first three.
		c_ount = count;
		if(c_ount >= 2)
		{

			// A new coroutine starts every frame while the threshold holds. The wave1_refills guard
			// limits the refill and timer reset to the first one that finishes while unpaused.
			StartCoroutine(wave_message());
			// wave1_banners makes the banner appear only once, even though this block runs every
			// frame.
			if(wave1_banners<1)
			{
				wave_text.SetActive(true);
				wave1_banners++;
			}
		}

		if(c_ount >= 5)
		{
			
			StartCoroutine(wave_message2());
			if(wave2_banners<1)
			{
				wave1_text.SetActive(true);
				wave2_banners++;
			}
		}

		if(c_ount >= 9)
		{
			StartCoroutine(wave_message3());
			if(wave3_banners<1)
			{
				wave3_text.SetActive(true);
				wave3_banners++;
			}
		}
		if(c_ount >= 14)
		{
			StartCoroutine(wave_message4());
			if(wave4_banners<1)
			{
				wave4_text.SetActive(true);
				wave4_banners++;
			}
		}
		if(c_ount >= 20)
		{
			StartCoroutine(wave_message5());
			if(wave5_banners<1)
			{
				wave5_text.SetActive(true);
				wave5_banners++;
			}
		}
		if(c_ount >= 27)
		{
			StartCoroutine(wave_message6());
			if(wave6_banners<1)
			{
				wave6_text.SetActive(true);
				wave6_banners++;
			}
		}
		if(c_ount >= 35)
		{
			StartCoroutine(wave_message7());
			if(wave7_banners<1)
			{
				wave7_text.SetActive(true);
				wave7_banners++;
			}
		}
		if(gamefailed == true){
			// counter limits the interstitial to one per scene load, while the failure panel is
			// re-enabled every frame.
			if (counter < 1) {
  				 InterstitialAdShow.Instance.ShowInterstitial();
				  counter++;
				}
			main_panel.SetActive(true);
		}
	}
	int seconds_shown = 0;
	int wave1_refills = 0;
	int wave1_banners = 0;
	/// <summary>
	/// After 3 s, if not paused, hides the banner and marks the wave started. The first such run
	/// also sets health to 100 and the timer to 45.
	/// </summary>
	IEnumerator wave_message(){
		yield return new WaitForSeconds (3);
			if(paused == false){
		wave_text.SetActive (false);
				wave1 = true;

				if(wave1_refills<1)
				{
					health = 100;
					seconds_shown = (int)myTimer;
					myTimer = 45;
			       myTimer -= Time.deltaTime;
					wave1_refills++;
				}
			}
	}
	int wave2_refills = 0;
	int wave2_banners = 0;
	IEnumerator wave_message2(){
		yield return new WaitForSeconds (3);
			if(paused == false){
		wave1_text.SetActive (false);
				wave2 = true;
								
				
				if(wave2_refills<1)
				{
					health = 100;
					seconds_shown = (int)myTimer;
					myTimer = 50;
			myTimer -= Time.deltaTime;
					wave2_refills++;
				}
			}
	}
	int wave3_banners = 0;
		int wave3_refills = 0;
	IEnumerator wave_message3(){
		yield return new WaitForSeconds (3);
						if(paused == false){
			wave3_text.SetActive (false);
				wave3 = true;
			if(wave3_refills<1)
				{
					health = 100;
					seconds_shown = (int)myTimer;
					myTimer = 55;
			myTimer -= Time.deltaTime;
					wave3_refills++;
				}
						}
	}
	int wave4_banners = 0;
	int wave4_refills = 0;
	IEnumerator wave_message4(){
		yield return new WaitForSeconds (3);
								if(paused == false){
			wave4_text.SetActive (false);
				wave4 = true;
			if(wave4_refills<1)
				{
					health = 100;
					seconds_shown = (int)myTimer;
					myTimer = 60;
			myTimer -= Time.deltaTime;
					wave4_refills++;
				}
								}
	}
	int wave5_banners = 0;
	int wave5_refills = 0;
	IEnumerator wave_message5(){
		yield return new WaitForSeconds (3);
						if(paused == false){
			wave5_text.SetActive (false);
				wave5 = true;
			if(wave5_refills<1)
				{
					health = 100;
					seconds_shown = (int)myTimer;
					myTimer = 65;
			myTimer -= Time.deltaTime;
					wave5_refills++;
				}
						}
	}
	int wave6_banners = 0;
	int wave6_refills = 0;
	IEnumerator wave_message6(){
		yield return new WaitForSeconds (3);
						if(paused == false){
			wave6_text.SetActive (false);
				wave6 = true;
			if(wave6_refills<1)
				{
					health = 100;
					seconds_shown = (int)myTimer;
					myTimer = 70;
			myTimer -= Time.deltaTime;
					wave6_refills++;
				}
						}
	}
	int wave7_banners = 0;
	int wave7_refills = 0;
	IEnumerator wave_message7(){
		yield return new WaitForSeconds (3);
						if(paused == false){
			wave7_text.SetActive (false);
				wave7 = true;
			if(wave7_refills<1)
				{
					health = 100;
					seconds_shown = (int)myTimer;
					myTimer = 75;
			myTimer -= Time.deltaTime;
					wave7_refills++;
				}
						}
	}
	float pause_panel_x;
	IEnumerator TweenCall(RectTransform obj,float tweenValue,float tweenDelayTime,float waitDelayCoroutine)
	{
		yield return new WaitForSeconds(waitDelayCoroutine);
		// tweenValue is the target X, so a tween started mid-slide still ends where it should.
		LeanTween.moveX(obj,tweenValue,0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
	}
	public static bool gamefailed;
	public bool gamesucced;
	public GameObject main_panel;
}
