using UnityEngine;

public class soundenabel : MonoBehaviour {

	public AudioSource ad;
	public AudioClip clip_one;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// This starts a new, overlapping one-shot of clip_one on every frame while enabled.
		ad.PlayOneShot(clip_one);
	}
}
