/*
 * Drives a three-option selection screen. On the first frame it slides three panels in with
 * staggered spring tweens and sound cues, then raises three buttons, pulses their scale and later
 * shows three arrow objects. Update starts each one-shot animation behind an integer guard, and
 * timer fields shared with coroutines steer the growing and shrinking. Button handlers show an
 * interstitial, play a click and load a fixed scene index.
 */
using UnityEngine;
using System.Collections;

public class selection_scene : MonoBehaviour {

	public RectTransform alpha,bravo,charlie,alpha_btn,bravo_btn,charlie_btn;
	private AudioClip clip_one,clip1_one,clip2_one;
	public AudioSource ad;
	public int gamesound;
	private AudioClip btn_click;
	public GeneralBasicCS gs;
	public GameObject moving_circle;
	public bool s2,s3;
	
	public float scaleRate;
	public float initialScale;
	/// <summary>
	/// Countdown timers for the three button pulses; each starts at 1, is lowered by the blink
	/// coroutines and forced to 0 by the stop coroutines.
	/// </summary>
	private float time = 1.0F;
	private float time_b = 1.0F;
	private float time_c = 1.0F;

	
	
	public GameObject Music_Player;
	private int sound_1,sound_2,sound_3;
	/// <summary>
	/// Used as run-once guards in Update: a value below 1 means the matching animation has not been
	/// started yet.
	/// </summary>
	private int bravo_btn_enter,i,j,alpha_btn_enter,L,charlie_btn_enter,arr_en;
	private int b_1=2;
	
	public static bool s1=false;
	public bool arr0w_enabel;
	public RectTransform GameLink_1,GameLink_2,GameLink_3;
	public float scaleRate_arrow;
	public float initialScale_arrow;
	/// <summary>
	/// Countdown for the arrow pulse; Blink_arrow lowers it each frame and resets it to 1 once it
	/// passes zero.
	/// </summary>
	public float time_arrow = 1.0F;
	public GameObject a1,a2,a3;
	private int c_a;


	void Awake()
	{
		CheckMusicPlayer();
		arr0w_enabel=false;
		clip_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		clip1_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		clip2_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		btn_click = Resources.Load("Sounds/heavy_switch_click", typeof(AudioClip)) as AudioClip;
		
	}

	void  Start()
	{ 
		// Copies the saved point total into the shared game_manager.coin; Update repeats this
		// every frame so the value follows PlayerPrefs.
		game_manager.coin = PlayerPrefs.GetInt("my_points");
		clip_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		clip1_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		clip2_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		btn_click = Resources.Load("Sounds/heavy_switch_click", typeof(AudioClip)) as AudioClip;
		
		sound_1 = 0; 
		sound_2 = 0;
		sound_3 = 0;

		bravo_btn_enter = 0;
		i = 0;
		j = 0;
		alpha_btn_enter = 0;
		L = 0;
		charlie_btn_enter = 0;
		arr_en = 0;
		
		s1 = false;
		s2 = false;
		s3 = false;
		
		b_1 =5;
		// The arrows appear once blink_charlie has run, the circle when a scene button is pressed.
		a1.SetActive(false);
		a2.SetActive(false);
		a3.SetActive(false);
		moving_circle.SetActive(false);
	}
	
	/// <summary>
	/// A stored Music value of 0 leaves audio running; any other value pauses the global
	/// AudioListener.
	/// </summary>
	void CheckMusicPlayer()
	{
		if(PlayerPrefs.GetInt("Music") == 0)
		{
			AudioListener.pause=false;
		}
		else
		{
			AudioListener.pause = true;
		}
	}	
	

	
	void Update()
	{
		game_manager.coin = PlayerPrefs.GetInt("my_points");
		
		Blink_arrow();
			
		
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
		
		
		// Intro timeline, each step started once by its guard: alpha slides right 1040 at 0.1 s,
		// bravo drops 630 at 0.8 s, charlie slides left 590 at 1.6 s, with sounds at 0, 0.8 and
		// 1.5 s.
		if(sound_1<1)
		{
			StartCoroutine(Tween_Call("YAxis",bravo,-630.0f, 0.8f, 0.0f));
			ad.PlayOneShot (clip_one);
			sound_1++;
		}
		if(sound_2<1)
		{
			StartCoroutine(TweenCall(alpha,1040,0.1f,0.0f));
			StartCoroutine(sound2());	
			
			sound_2++;
		}
		if(sound_3<1)
		{
			StartCoroutine(TweenCall(charlie,-590,1.6f,0.0f));
			StartCoroutine(sound3());
			
			sound_3++;
		}
		
		// Buttons then rise 280 units at 1.8, 2 and 2.4 s.
		if(alpha_btn_enter < 1)
		{
			StartCoroutine(Tween_Call("YAxis",alpha_btn,280,1.8f,0.0f));
			alpha_btn_enter++;
		}
		if(bravo_btn_enter < 1)
		{
			StartCoroutine(Tween_Call("YAxis",bravo_btn,280,2,0.0f));
			bravo_btn_enter++;
		}
		if(charlie_btn_enter < 1)
		{
			StartCoroutine(Tween_Call("YAxis",charlie_btn,280,2.4f,0.0f));
			charlie_btn_enter++;
		}


		
		// These counters stay above zero after the first frame, so a new blink coroutine starts on
		// every frame; each resumes three seconds later and applies one step of the pulse.
		if(alpha_btn_enter>0)
		{	
			StartCoroutine(blink_alpha());
			alpha_btn_enter++;
		}
		if(bravo_btn_enter>0)
		{
			StartCoroutine(blink_bravo());
			bravo_btn_enter++;
		}
		if(charlie_btn_enter>0)
		{
			StartCoroutine(blink_charlie());
			charlie_btn_enter++;
		}

		
		// arr0w_enabel is set by blink_charlie, so the arrows appear about three seconds after the
		// first frame.
		if(arr0w_enabel && c_a<1)
		{
			a1.SetActive(true);
			a2.SetActive(true);
			a3.SetActive(true);
			c_a++;
		}
			
	}

	IEnumerator sound2()
	{
		yield return new WaitForSeconds(0.8f);
		ad.PlayOneShot(clip1_one);
		
	}
	IEnumerator sound3()
	{
		yield return new WaitForSeconds(1.5f);
		ad.PlayOneShot(clip2_one);
		
	}
	
	void Blink_arrow()
	{
		
		// One-second cycle: while the timer is between 1 and 0.5 the links grow by scaleRate_arrow
		// per frame, between 0.5 and 0 they shrink, and below zero they snap to initialScale_arrow
		// and the timer restarts; at 60 fps that is about 30 growing and 30 shrinking frames.
		time_arrow -= Time.deltaTime;

		if (time_arrow <= 1.0F && time_arrow >= 0.5F)
		{
			GameLink_1.localScale += new Vector3(scaleRate_arrow, scaleRate_arrow, scaleRate_arrow);
			GameLink_2.localScale += new Vector3(scaleRate_arrow, scaleRate_arrow, scaleRate_arrow);
			GameLink_3.localScale += new Vector3(scaleRate_arrow, scaleRate_arrow, scaleRate_arrow);
		}
		
		else if (time_arrow <= 0.5F && time_arrow >= 0.0F)
		{
			GameLink_1.localScale -= new Vector3(scaleRate_arrow, scaleRate_arrow, scaleRate_arrow);
			GameLink_2.localScale -= new Vector3(scaleRate_arrow, scaleRate_arrow, scaleRate_arrow);
			GameLink_3.localScale -= new Vector3(scaleRate_arrow, scaleRate_arrow, scaleRate_arrow);
		}
		
		else if (time_arrow <= 0.0f)
		{
			GameLink_1.localScale=(new Vector3(initialScale_arrow, initialScale_arrow, initialScale_arrow));
			GameLink_2.localScale=(new Vector3(initialScale_arrow, initialScale_arrow, initialScale_arrow));
			GameLink_3.localScale=(new Vector3(initialScale_arrow, initialScale_arrow, initialScale_arrow));
			time_arrow = 1.0f;
		}
		
	}
	IEnumerator blink_alpha()
	{
		yield return new WaitForSeconds(3.0f);
		// Each resumed coroutine lowers the shared timer by one frame time, so together they count
		// it down. After stop_blink pins it at 0, the next subtraction takes it below zero,
		// neither branch runs and the scale stays put.
		time -= Time.deltaTime;

		if (time <= 1.0F && time >= 0.5F)
		{
			alpha_btn.localScale += new Vector3(scaleRate, scaleRate, scaleRate);
		}
		
		else if (time <= 0.5F && time >= 0.0F)
		{
			alpha_btn.localScale -= new Vector3(scaleRate, scaleRate, scaleRate);
		}
		
		StartCoroutine(stop_blink());
	}
	
	IEnumerator blink_bravo()
	{
		yield return new WaitForSeconds(3.0f);
		// Same pulse as blink_alpha, driven by time_b.
		time_b -= Time.deltaTime;
		
		if (time_b <= 1.0F && time_b >= 0.5F)
		{
			bravo_btn.localScale += new Vector3(scaleRate, scaleRate, scaleRate);
		}
		
		else if (time_b <= 0.5F && time_b >= 0.0F)
		{
			bravo_btn.localScale -= new Vector3(scaleRate, scaleRate, scaleRate);
		}	
		
		StartCoroutine(stop_blink1());	
	}
	
	IEnumerator blink_charlie()
	{
		yield return new WaitForSeconds(3.0f);
		// Same pulse on time_c; this coroutine also enables the arrows.
		time_c -= Time.deltaTime;
		
		if (time_c <= 1.0F && time_c >= 0.5F)
		{
			charlie_btn.localScale += new Vector3(scaleRate, scaleRate, scaleRate);
		}
		
		else if (time_c <= 0.5F && time_c >= 0.0F)
		{
			charlie_btn.localScale -= new Vector3(scaleRate, scaleRate, scaleRate);
		}	
		
		arr0w_enabel=true;
		StartCoroutine(stop_blink2());
	}

	IEnumerator stop_blink()
	{	
		yield return new WaitForSeconds(3.0f);
		time = 0.0f;
	}
	IEnumerator stop_blink1()
	{	
		yield return new WaitForSeconds(3.0f);
		time_b = 0.0f;
	}
	IEnumerator stop_blink2()
	{	
		yield return new WaitForSeconds(3.0f);
		time_c = 0.0f;
	}
	
	


	
	public void scene1()
	{
		// Each handler shows an interstitial, plays the click, shows the loading circle, then
		// loads its scene: 4, 5 or 6.
		InterstitialAdShow.Instance.ShowInterstitial();
		ad.PlayOneShot(btn_click);
		moving_circle.SetActive(true);
		Application.LoadLevel(4);
	}	
	
	public void scene2()
	{
		InterstitialAdShow.Instance.ShowInterstitial();
		ad.PlayOneShot(btn_click);
		moving_circle.SetActive(true);
		Application.LoadLevel(5);
	}	
	
	public void scene3()
	{
		InterstitialAdShow.Instance.ShowInterstitial();
		ad.PlayOneShot(btn_click);
		moving_circle.SetActive(true);
		Application.LoadLevel(6);
	}
	
	IEnumerator TweenCall(RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine)
	{
		yield return new WaitForSeconds(waitDelayCoroutine);
		// Moves relative to the current anchored X over 0.6 s with spring easing, starting
		// tweenDelayTime seconds after the wait.
		LeanTween.moveX(obj, obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
	}
	
	IEnumerator Tween_Call(string XorY,RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine)
	{
		yield return new WaitForSeconds(waitDelayCoroutine);
		// Only the strings XAxis and YAxis move anything; any other value ends the coroutine
		// without a tween.
		if (XorY.Equals("XAxis"))
		{
			LeanTween.moveX(obj, obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
		}
		else if (XorY.Equals("YAxis"))
		{
			LeanTween.moveY(obj, obj.anchoredPosition3D.y + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
		}
	}
	
}
