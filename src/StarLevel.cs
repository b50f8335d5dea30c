/*
 * Runs a timed intro at start. At 18 s the fade is set. At 19 s Max and CamIntro are hidden and
 * Player and NGUI are shown. At 20 s the fade direction is reversed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class StarLevel : MonoBehaviour
{
    public GameObject CamIntro;
    public GameObject Player;
    public GameObject NGUI;
    public GameObject Max;

        public virtual void Start()
        {
            StartCoroutine(intro());
        }

        public virtual IEnumerator intro()
        {
            yield return new WaitForSeconds(18);
            FadeInOut.fadeDir = 1; 
            FadeInOut.fadeSpeed = 0.5f;
            yield return new WaitForSeconds(1);

            // The swap happens one second after the fade above was set.
            Max.SetActive(false);
            CamIntro.SetActive(false);

            Player.SetActive(true);
            NGUI.SetActive(true);

            yield return new WaitForSeconds(1);

            FadeInOut.fadeDir = -1; 
            FadeInOut.fadeSpeed = 0.5f;
        }
}
