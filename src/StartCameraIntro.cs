/*
 * Runs the intro camera sequence. Up freezes with Freez, fades, disables both player cameras and
 * Pause, and shows CamIntro and Max. After 12 seconds it fades again and chains to UP2, which
 * restores the cameras and Pause and activates UnFreez. The sequence takes about 14 seconds in
 * total.
 */
using System;
using UnityEngine;

[Serializable]
public class StartCameraIntro : MonoBehaviour
{
	public GameObject CamIntro;

	public GameObject Max;

	public GameObject Freez;

	public GameObject UnFreez;

	public Camera PlayerCamera1;

	public Camera PlayerCamera2;

	public GameObject Pause;

	public virtual void Start()
	{
		StartCoroutine(Up());
	}

	public virtual System.Collections.IEnumerator Up()
	{
		Freez.SetActive(true);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.7f;
		// The half-second wait lets the fade run before the cameras are switched.
		yield return new WaitForSeconds(0.5f);
		PlayerCamera1.GetComponent<Camera>().enabled = false;
		PlayerCamera2.GetComponent<Camera>().enabled = false;
		CamIntro.SetActive(true);
		Pause.SetActive(false);
		Max.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
		// CamIntro and Max stay on screen for 12 seconds after the fade reverses.
		yield return new WaitForSeconds(12);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		// UP2 waits 1 second first, so the view swap happens while the fade set on the previous
		// line is in progress.
		StartCoroutine(UP2());
	}

	public virtual System.Collections.IEnumerator UP2()
	{
		yield return new WaitForSeconds(1);
		CamIntro.SetActive(false);
		Max.SetActive(false);
		Pause.SetActive(true);
		PlayerCamera1.GetComponent<Camera>().enabled = true;
		PlayerCamera2.GetComponent<Camera>().enabled = true;
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
		// UnFreez is activated last, after the player cameras are back on.
		UnFreez.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
