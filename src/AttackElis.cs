/*
 * Runs a short scripted scare once at start. The noise effect on PlayerCamera is switched on with
 * grain between 0.5 and 1, and ElisOBJ is shown. The shared fade is then sent one way and back,
 * ElisOBJ is hidden, and the noise is turned off after 3.5 seconds in all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;


[Serializable]
public class AttackElis : MonoBehaviour
{
    public GameObject PlayerCamera;
    public GameObject ElisOBJ;

        public virtual void Start()
        {
            StartCoroutine(Elis());
        }

        public virtual IEnumerator Elis()
        {
            PlayerCamera.GetComponent<NoiseAndScratches>().enabled = true;
            PlayerCamera.GetComponent<NoiseAndScratches>().grainIntensityMin = 0.5f;
            PlayerCamera.GetComponent<NoiseAndScratches>().grainIntensityMax = 1f;

            ElisOBJ.SetActive(true);

            // Timeline from Start: fade direction 1 at 2 s, ElisOBJ hidden at 3 s, then fade
            // direction -1 and noise off at 3.5 s.
            yield return new WaitForSeconds(2);
            FadeInOut.fadeDir = 1; 
            FadeInOut.fadeSpeed = 0.5f;
            yield return new WaitForSeconds(1);

            ElisOBJ.SetActive(false);

            yield return new WaitForSeconds(0.5f);
            FadeInOut.fadeDir = -1; 
            FadeInOut.fadeSpeed = 0.5f;

            PlayerCamera.GetComponent<NoiseAndScratches>().enabled = false;
        }
}
