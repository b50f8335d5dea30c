/*
 * Plays a level intro. Start calls Up, which shows Friz and Elis, disables both cameras in favour
 * of the CameraON object, and starts Horror. Horror sets the fade after 3.5 s and activates
 * NextLevel 0.5 s later, 4 s after start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class IntroLevel5 : MonoBehaviour
{
    public Camera Camera1;
    public Camera Camera2;

    public GameObject CameraON;
    public GameObject Elis;
    public GameObject Friz;
    public GameObject NextLevel;

        public virtual void Start()
        {
            this.Up();
        }

        public virtual void Up()
        {
            Friz.SetActive(true);

            Camera1.GetComponent<Camera>().enabled = false;
            Camera2.GetComponent<Camera>().enabled = false;
            CameraON.SetActive(true);

            Elis.SetActive(true);

            StartCoroutine(Horror());
        }

        public virtual IEnumerator Horror()
        {
            // No cameras are re-enabled here, so the view stays on CameraON until NextLevel takes
            // over.
            yield return new WaitForSeconds(3.5f);

            FadeInOut.fadeDir = 1; 
            FadeInOut.fadeSpeed = 0.5f;
            yield return new WaitForSeconds(0.5f);

            NextLevel.SetActive(true);
        }
}
