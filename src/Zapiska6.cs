/*
 * Picap plays touchSound through Sound, shows both RasZPRU and RasZPENG, stores 1 under "ZapR6" in
 * PlayerPrefs, and hides ZP.
 */
using System;
using UnityEngine;

[Serializable]
public class Zapiska6 : MonoBehaviour
{
    public GameObject ZP;
    public GameObject RasZPRU;
    public GameObject RasZPENG;
    public AudioClip touchSound;
    public AudioSource Sound;

        public virtual void Picap()
        {
            Sound.GetComponent<AudioSource>().clip = touchSound;
            Sound.GetComponent<AudioSource>().PlayOneShot(touchSound, 1);

            RasZPRU.SetActive(true);
            RasZPENG.SetActive(true);

            // PlayerPrefs persists beyond this scene, so other code can read the "ZapR6" flag
            // later.
            PlayerPrefs.SetInt("ZapR6", 1);

            ZP.SetActive(false);
        }
}
