using UnityEngine;

public class soundenabel : MonoBehaviour {

	public AudioSource ad;
	public AudioClip clip_one;
	// Use this for initialization
	void Start () {
		ad.PlayOneShot(clip_one);
	}
}
