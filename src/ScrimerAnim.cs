/*
 * Holds an audio object and two objects with their animation clips, and runs starts() on Start.
 */
using System;
using UnityEngine;

[Serializable]
public partial class ScrimerAnim : MonoBehaviour
{
	public GameObject AudioS;

	public GameObject RUT;

	public GameObject Monstr;

	public AnimationClip RUTAnim;

	public AnimationClip MonstrAnim;

	public virtual void Start()
	{
		// starts() is called once when the component starts.
		starts();
	}

	public virtual void Main()
	{
	}
}
