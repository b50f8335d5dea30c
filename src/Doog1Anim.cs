/*
 * Starts two timed animation chains, one per dog. Each chain plays a clip on its RUT object and a
 * walk on its dog, then switches the dog to a sit clip once the RUT clip has run.
 */
using System;
using UnityEngine;

[Serializable]
public class Doog1Anim : MonoBehaviour
{
	public GameObject DOG1;

	public GameObject DOG2;

	public AnimationClip DOGWalk;

	public AnimationClip DOGSit;

	public AnimationClip DOGSit2;

	public GameObject DOGRUT1;

	public GameObject DOGRUT2;

	public AnimationClip DOGRUTA;

	public AnimationClip DOGRUTA2;

	public virtual void Start()
	{
		// Both chains run at once and do not wait for each other: DOG1 starts at 5 seconds and
		// DOG2 at 6 seconds.
		StartCoroutine(anim1());
		StartCoroutine(anim1a());
	}

	public virtual System.Collections.IEnumerator anim1()
	{
		yield return new WaitForSeconds(5);
		StartCoroutine(anim2());
	}

	public virtual System.Collections.IEnumerator anim1a()
	{
		yield return new WaitForSeconds(6);
		StartCoroutine(anim3());
	}

	public virtual System.Collections.IEnumerator anim2()
	{
		// Play() with no argument plays the Animation's clip, so the clip must be assigned before
		// Play is called.
		DOGRUT1.GetComponent<Animation>().clip = DOGRUTA;
		DOGRUT1.GetComponent<Animation>().Play();
		DOG1.GetComponent<Animation>().clip = DOGWalk;
		DOG1.GetComponent<Animation>().Play();
		// DOG1 walks for exactly the length of DOGRUTA; a 3-second DOGRUTA switches it to DOGSit 3
		// seconds in.
		yield return new WaitForSeconds(DOGRUTA.length);
		DOG1.GetComponent<Animation>().clip = DOGSit;
		DOG1.GetComponent<Animation>().Play();
	}

	public virtual System.Collections.IEnumerator anim3()
	{
		DOGRUT2.GetComponent<Animation>().clip = DOGRUTA2;
		DOGRUT2.GetComponent<Animation>().Play();
		DOG2.GetComponent<Animation>().clip = DOGWalk;
		DOG2.GetComponent<Animation>().Play();
		// DOG2's walk lasts as long as DOGRUTA2, not DOGRUTA.
		yield return new WaitForSeconds(DOGRUTA2.length);
		DOG2.GetComponent<Animation>().clip = DOGSit2;
		DOG2.GetComponent<Animation>().Play();
	}

	public virtual void Main()
	{
	}
}
