/*
 * Flickers the Light on this object through alternating on and off periods of random length,
 * giving each on period a random intensity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LightFlicker : MonoBehaviour
{
    public float minFlickerSpeed;
    public float maxFlickerSpeed;
    public float minLightIntensity;
    public float maxLightIntensity;

    /// <summary>
    /// Defaults give periods between 0.01 and 0.1 s and intensity up to 1, while minLightIntensity
    /// keeps the float default of 0.
    /// </summary>
    public LightFlicker()
    {
        minFlickerSpeed = 0.01f;
        maxFlickerSpeed = 0.1f;
        maxLightIntensity = 1;
    }

        /// <summary>
        /// Loops until stopped. With the default speeds, one on and off cycle lasts between 0.02
        /// and 0.2 s. The Light component must be on the same object.
        /// </summary>
        public virtual IEnumerator Main()
        {
            while (true)
            {
                GetComponent<Light>().enabled = true;
                GetComponent<Light>().intensity = UnityEngine.Random.Range(minLightIntensity, maxLightIntensity);
                yield return new WaitForSeconds(UnityEngine.Random.Range(minFlickerSpeed, maxFlickerSpeed));
                GetComponent<Light>().enabled = false;
                yield return new WaitForSeconds(UnityEngine.Random.Range(minFlickerSpeed, maxFlickerSpeed));
            }
        }
}
