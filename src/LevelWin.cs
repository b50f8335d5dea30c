/*
 * On Start, deactivates AI and fades, then after 2 seconds destroys Player and PlayerNGUI and
 * loads the scene "Load2".
 */
using System;
using UnityEngine;

[Serializable]
public class LevelWin : MonoBehaviour
{
	public GameObject AI;

	public GameObject Player;

	public GameObject PlayerNGUI;

	public virtual System.Collections.IEnumerator Start()
	{
		AI.SetActive(false);
		FadeInOut.fadeDir = 1;
		FadeInOut.fadeSpeed = 0.5f;
		yield return new WaitForSeconds(2);
		UnityEngine.Object.Destroy(Player);
		UnityEngine.Object.Destroy(PlayerNGUI);
		// Player and PlayerNGUI are destroyed before the scene load is requested.
		Application.LoadLevel("Load2");
	}

	public virtual void Main()
	{
	}
}
