/*
 * Plays a timed cutscene on this object: Start activates Friz and switches PlayerCamera1 off,
 * Anim1 shows CameraAnim and TextNGUI, and Anim2 puts the player camera back, activates AntiFriz
 * and destroys this object. Each coroutine starts the next, so the whole run takes about 8
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera1 : MonoBehaviour
{
	public GameObject TextNGUI;

	public GameObject CameraAnim;

	public Camera PlayerCamera1;

	public GameObject Friz;

	public GameObject AntiFriz;

	public virtual System.Collections.IEnumerator Start()
	{
		Friz.SetActive(true);
		// FadeInOut fields are static, so each write here replaces whatever value another script
		// last set.
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.7f;
		yield return new WaitForSeconds(0.5f);
		PlayerCamera1.GetComponent<Camera>().enabled = false;
		StartCoroutine(Anim1());
	}

	public virtual System.Collections.IEnumerator Anim1()
	{
		yield return new WaitForSeconds(0.5f);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
		CameraAnim.SetActive(true);
		TextNGUI.SetActive(true);
		yield return new WaitForSeconds(5);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		StartCoroutine(Anim2());
	}

	public virtual System.Collections.IEnumerator Anim2()
	{
		yield return new WaitForSeconds(1);
		CameraAnim.SetActive(false);
		PlayerCamera1.GetComponent<Camera>().enabled = true;
		AntiFriz.SetActive(true);
		FadeInOut.fadeDir = -1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return new WaitForSeconds(1);
		// Runs about 8 seconds after Start (0.5 + 0.5 + 5 + 1 + 1); destroying the object also
		// ends its coroutines.
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
