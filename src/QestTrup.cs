/*
 * Picap runs the pickup step: it plays touchSound, destroys PicapSwich, activates the key, the
 * note-text objects and TrigerOBJ, and hides DoorClosr. ZP1 then shows Zametka 2 seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class QestTrup : MonoBehaviour
{
	public GameObject PicapSwich;

	public GameObject Key;

	public GameObject DoorClosr;

	public GameObject Zametka;

	public GameObject ZapisRU;

	public GameObject ZapisENG;

	public GameObject RasRU;

	public GameObject RasENG;

	public GameObject TrigerOBJ;

	public AudioClip touchSound;

	public AudioSource Sound;

	public virtual void Picap()
	{
		Sound.GetComponent<AudioSource>().clip = touchSound;
		Sound.GetComponent<AudioSource>().PlayOneShot(touchSound, 1f);
		// PicapSwich is destroyed rather than just hidden.
		UnityEngine.Object.Destroy(PicapSwich);
		Key.SetActive(true);
		DoorClosr.SetActive(false);
		ZapisRU.SetActive(true);
		ZapisENG.SetActive(true);
		RasRU.SetActive(true);
		RasENG.SetActive(true);
		TrigerOBJ.SetActive(true);
		StartCoroutine(ZP1());
	}

	public virtual System.Collections.IEnumerator ZP1()
	{
		// Zametka appears 2 seconds after Picap, after the other objects have already been
		// activated.
		yield return new WaitForSeconds(2);
		Zametka.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
