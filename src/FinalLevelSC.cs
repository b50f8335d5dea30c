/*
 * Runs the final-level cutscene. Start activates Friz and calls cam after 0.5 seconds. cam turns
 * off both player cameras, Pause and CameraNG, shows CameraKlip and starts staranim. staranim
 * plays touchSound, waits, restores the player view under a fade, then activates AIPachka,
 * AntiFriz and AI, about 15.5 seconds after Start.
 */
using System;
using UnityEngine;

[Serializable]
public class FinalLevelSC : MonoBehaviour
{
	public Camera PlayerCamera1;

	public Camera PlayerCamera2;

	public GameObject Pause;

	public GameObject CameraNG;

	public GameObject ElisStolb;

	public GameObject AIPachka;

	public GameObject CameraKlip;

	public AudioClip touchSound;

	public AudioSource Sound;

	public GameObject Friz;

	public GameObject AntiFriz;

	public GameObject AI;

	public virtual System.Collections.IEnumerator Start()
	{
		Friz.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		cam();
	}

	public virtual void cam()
	{
		// Both player cameras are disabled, so only CameraKlip's view remains while the clip
		// plays.
		PlayerCamera1.GetComponent<Camera>().enabled = false;
		PlayerCamera2.GetComponent<Camera>().enabled = false;
		Pause.SetActive(false);
		CameraNG.SetActive(false);
		CameraKlip.SetActive(true);
		StartCoroutine(staranim());
	}

	public virtual System.Collections.IEnumerator staranim()
	{
		Sound.GetComponent<AudioSource>().clip = touchSound;
		// Play() starts the assigned clip, so the clip is set first; a later Play on this source
		// would restart it.
		Sound.GetComponent<AudioSource>().Play();
		// The cutscene is held for 13 seconds before the fade begins.
		yield return new WaitForSeconds(13f);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.4f;
		yield return new WaitForSeconds(1);
		// Cleanup happens 1 second after the fade starts, before the fade reverses direction.
		ElisStolb.SetActive(false);
		Pause.SetActive(true);
		CameraNG.SetActive(true);
		PlayerCamera1.GetComponent<Camera>().enabled = true;
		PlayerCamera2.GetComponent<Camera>().enabled = true;
		CameraKlip.SetActive(false);
		yield return new WaitForSeconds(1);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
		// The AI objects are switched on only after the player view is restored.
		AIPachka.SetActive(true);
		AntiFriz.SetActive(true);
		AI.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
