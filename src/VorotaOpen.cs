/*
 * TouchPl hides TouchOBJ, plays VorAnim on Vorota and plays SaundOpen through Sound's AudioSource.
 */
using System;
using UnityEngine;

[Serializable]
public class VorotaOpen : MonoBehaviour
{
	public GameObject TouchOBJ;

	public GameObject Vorota;

	public AnimationClip VorAnim;

	public GameObject Sound;

	public AudioClip SaundOpen;

	public virtual void TouchPl()
	{
		TouchOBJ.SetActive(false);
		// The clip is assigned before the parameterless Play(), which plays the Animation's
		// current clip.
		Vorota.GetComponent<Animation>().clip = VorAnim;
		Vorota.GetComponent<Animation>().Play();
		Sound.GetComponent<AudioSource>().clip = SaundOpen;
		// SaundOpen plays at 0.6 volume.
		Sound.GetComponent<AudioSource>().PlayOneShot(SaundOpen, 0.6f);
	}

	public virtual void Main()
	{
	}
}
