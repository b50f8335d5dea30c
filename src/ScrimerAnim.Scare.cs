using UnityEngine;

public partial class ScrimerAnim
{
	/// <summary>
	/// The scare: RUT plays RUTAnim, Monstr plays MonstrAnim, and AudioS plays its own sound.
	/// </summary>
	public virtual void starts()
	{
		RUT.GetComponent<Animation>().clip = RUTAnim;
		RUT.GetComponent<Animation>().Play();
		Monstr.GetComponent<Animation>().clip = MonstrAnim;
		Monstr.GetComponent<Animation>().Play();
		AudioS.GetComponent<AudioSource>().Play();
	}
}
