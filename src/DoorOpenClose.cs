/*
 * Handles door events through three public methods, each of which plays a clip on the shared Sound
 * object's AudioSource. DoorOpen also activates LevelWin. DoorCloseS swaps the closed-door
 * objects, destroys TeleporLevel and starts SMS, which shows the message and notepad objects after
 * a delay.
 */
using System;
using UnityEngine;

[Serializable]
public class DoorOpenClose : MonoBehaviour
{
	public GameObject Sound;

	public AudioClip SaundOpen;

	public AudioClip SaundClose;

	public AudioClip SaundClose2;

	public GameObject DoorClose;

	public GameObject DoorCloseD;

	public GameObject LevelWin;

	public GameObject Soobshenie;

	public GameObject BlocnotRUS;

	public GameObject BlocnotENG;

	public GameObject TeleporLevel;

	public virtual void DoorCloseS()
	{
		Sound.GetComponent<AudioSource>().clip = SaundClose;
		Sound.GetComponent<AudioSource>().PlayOneShot(SaundClose, 0.8f);
		// Swaps DoorClose for DoorCloseD by deactivating one and activating the other.
		DoorClose.SetActive(false);
		DoorCloseD.SetActive(true);
		UnityEngine.Object.Destroy(TeleporLevel);
		StartCoroutine(SMS());
	}

	public virtual void DoorOpen()
	{
		Sound.GetComponent<AudioSource>().clip = SaundOpen;
		Sound.GetComponent<AudioSource>().PlayOneShot(SaundOpen, 1f);
		LevelWin.SetActive(true);
	}

	public virtual void DoorCloseS2()
	{
		Sound.GetComponent<AudioSource>().clip = SaundClose2;
		Sound.GetComponent<AudioSource>().PlayOneShot(SaundClose2, 0.8f);
	}

	public virtual System.Collections.IEnumerator SMS()
	{
		// The message and both notepad objects appear 4 seconds after DoorCloseS was called.
		yield return new WaitForSeconds(4);
		Soobshenie.SetActive(true);
		BlocnotRUS.SetActive(true);
		BlocnotENG.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
