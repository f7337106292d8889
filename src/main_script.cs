/*
 * Runs the main menu. Start applies the saved music setting, initialises and preloads a StartApp
 * ad, and loads the menu sounds from Resources. On the first frame, Update starts staggered
 * slide-in tweens for the title and the four buttons, each paired with a delayed click sound. Each
 * block is guarded by its own counter, which goes from 0 to 1 so it fires once. Escape shows an ad
 * and, while escap is 0, slides the buttons away and the exit panel in. NO reverses those moves
 * and clears escap.
 */
using UnityEngine;
using System.Collections;

public class main_script : MonoBehaviour
{

    public RectTransform play, rate, more, sound, extit, title;
	public GameObject play_btn, rate_btn, more_btn, sound_btn, Music_Player;
	public AudioSource ad;
	public int gamesound;
	private AudioClip clip_one, clip1_one, clip2_one;
	private int enter_t, escap, p_enter, r_enter;

	private AudioClip btn_click;
	private int counter;
	private int m_enter,s_enter;

	void Start()
	{
		CheckMusicPlayer();
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		clip_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		clip1_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		clip2_one = Resources.Load("Sounds/sound", typeof(AudioClip)) as AudioClip;
		btn_click = Resources.Load("Sounds/heavy_switch_click", typeof(AudioClip)) as AudioClip;
				

	}

	void CheckMusicPlayer()
	{
		// GetInt returns 0 for a missing key, so audio plays unless "Music" was saved as 1. Any
		// other stored value leaves the pause state unchanged.
		if(PlayerPrefs.GetInt ("Music") == 0)
			AudioListener.pause = false;
		else if(PlayerPrefs.GetInt ("Music") == 1)
			AudioListener.pause = true;
	}

    public void Play()
    {
		ad.PlayOneShot (btn_click);
        Application.LoadLevel(2);
    }
    public void Rate()
    {
		ad.PlayOneShot (btn_click);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }
    public void More()
    {
		ad.PlayOneShot (btn_click);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void YES()
    {
        ad.PlayOneShot(btn_click);
		Application.Quit();
    }
    public void NO()
    {
        ad.PlayOneShot(btn_click);
		ad.PlayOneShot (clip_one);
		// Each offset negates the one Escape applied, sliding the exit panel back out and the
		// buttons back in. Resetting escap lets the next Escape open the panel again.
		StartCoroutine(TweenCall(extit, -410f, 0.2f, 0));
		StartCoroutine(TweenCall(sound, 767f, 0f, 0));
		StartCoroutine(TweenCall(play, -410f, 0f, 0));
		StartCoroutine(TweenCall(rate, -410f, 0f, 0));
		StartCoroutine(TweenCall(more, -410f, 0f, 0));
		escap = 0;
    }
	

    // Update is called once per frame
    void Update()
    {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
            // An ad is shown and the next one preloaded on every Escape press, even while the exit
            // panel is already open.
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
            if(escap<1)
			{
				StartCoroutine(TweenCall(sound, -767f, 0f, 0));
				StartCoroutine(TweenCall(play, 410f, 0f, 0));
				StartCoroutine(TweenCall(rate, 410f, 0f, 0));
				StartCoroutine(TweenCall(more, 410f, 0f, 0));
				ad.PlayOneShot(clip_one);
				StartCoroutine(TweenCall(extit, 410f, 0.2f, 0));
				escap++;
			}
		}	
		// Counters start at 0 and become 1 after their block, so the entry animations start only
		// on the first frame. The delays stagger the buttons: play at 0.8 s, rate at 1.5 s, more
		// at 2 s and sound at 2.5 s.
		if (enter_t < 1)
		{
			StartCoroutine(Tween_Call("YAxis", title, -500f, 0.3f, 0));
			ad.PlayOneShot(clip_one);
			enter_t++;
		}
		if (p_enter < 1)
		{
			StartCoroutine(TweenCall(play, -410f, 0.8f, 0));
			StartCoroutine(sound2());
			p_enter++;
		}
		if (r_enter < 1)
		{
			StartCoroutine(TweenCall(rate, -410f, 1.5f, 0));
			StartCoroutine(sound3());
			r_enter++;
		}
		if (m_enter < 1)
		{
			StartCoroutine(TweenCall(more, -410f, 2f, 0));
			StartCoroutine(sound4());
			m_enter++;
		}
		if (s_enter < 1)
		{
			StartCoroutine(TweenCall(sound, 767f, 2.5f, 0));
			StartCoroutine(sound5());
			s_enter++;
		}

    }

    /// <summary>
    /// This wait matches the play tween's 0.8 s delay. sound3, sound4 and sound5 follow the rate,
    /// more and sound tweens, the last two firing 0.1 s after their tween delay.
    /// </summary>
    IEnumerator sound2()
	{
        yield return new WaitForSeconds(0.8f);
        ad.PlayOneShot(clip1_one);
	}
    
	IEnumerator sound3()
	{
        yield return new WaitForSeconds(1.5f);
        ad.PlayOneShot(clip1_one);
	}

	IEnumerator sound4()
	{
		yield return new WaitForSeconds(2.1f);
        ad.PlayOneShot(clip1_one);

	}

	IEnumerator sound5()
	{
        yield return new WaitForSeconds(2.6f);        
        ad.PlayOneShot(clip1_one);
    }

    IEnumerator TweenCall(RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine)
	{
		yield return new WaitForSeconds(waitDelayCoroutine);
		// The target is the current x plus tweenValue, read when the coroutine resumes. A tween
		// started while another is still moving the same object therefore offsets from the
		// mid-motion position. Every caller passes 0 for waitDelayCoroutine.
		LeanTween.moveX(obj, obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
	}

	IEnumerator Tween_Call(string XorY, RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine)
	{
		yield return new WaitForSeconds(waitDelayCoroutine);
		// Any string other than "XAxis" or "YAxis" starts no tween.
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
