/*
 * Cycles three camera objects, activating each in turn on a timer.
 */
using System;
using UnityEngine;

[Serializable]
public class Test : MonoBehaviour
{
	public GameObject Camera1;

	public GameObject Camera2;

	public GameObject Camera3;

	public virtual void Start()
	{
		StartCoroutine(cam1());
	}

	/// <summary>
	/// Camera1 is shown from 0 to 5 seconds and Camera2 from 5 to 8 seconds. Camera3 is shown from
	/// 8 seconds and is left active.
	/// </summary>
	public virtual System.Collections.IEnumerator cam1()
	{
		Camera1.SetActive(true);
		yield return new WaitForSeconds(5);
		Camera1.SetActive(false);
		Camera2.SetActive(true);
		yield return new WaitForSeconds(3);
		Camera2.SetActive(false);
		Camera3.SetActive(true);
		yield return new WaitForSeconds(5);
	}

	public virtual void Main()
	{
	}
}
