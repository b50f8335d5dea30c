/*
 * Activates twelve objects one at a time on a fixed schedule, then destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class StekloB : MonoBehaviour
{
	public GameObject Okno1;

	public GameObject Okno2;

	public GameObject Okno3;

	public GameObject Okno4;

	public GameObject Okno5;

	public GameObject Okno6;

	public GameObject Okno7;

	public GameObject Okno8;

	public GameObject Okno9;

	public GameObject Okno10;

	public GameObject Okno11;

	public GameObject Okno12;

	public virtual void Start()
	{
		StartCoroutine(bah());
	}

	/// <summary>
	/// Steps are 0.5 seconds apart, except for 1-second gaps before Okno7 and Okno10. Okno12
	/// appears at 6.5 seconds (nine 0.5-second gaps plus two 1-second gaps).
	/// </summary>
	public virtual System.Collections.IEnumerator bah()
	{
		Okno1.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno2.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno3.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno4.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno5.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno6.SetActive(true);
		yield return new WaitForSeconds(1);
		Okno7.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno8.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno9.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno10.SetActive(true);
		yield return new WaitForSeconds(1);
		Okno11.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Okno12.SetActive(true);
		// Runs immediately after Okno12 is activated. Destroying this object also ends the
		// coroutine.
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
