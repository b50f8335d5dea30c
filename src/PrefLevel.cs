/*
 * On Start, writes three PlayerPrefs keys: Level is set to 2, and ZapR1 and ZapR2 are reset to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class PrefLevel : MonoBehaviour
{
	public virtual void Start()
	{
		// The keys are overwritten each time this component starts and persist between sessions.
		PlayerPrefs.SetInt("Level", 2);
		PlayerPrefs.SetInt("ZapR1", 0);
		PlayerPrefs.SetInt("ZapR2", 0);
	}

	public virtual void Main()
	{
	}
}
