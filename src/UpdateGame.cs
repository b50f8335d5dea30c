/*
 * Start is an IEnumerator, so it runs as a coroutine. One second after load it sets the fade, and
 * one second later it loads the scene named "Up".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class UpdateGame : MonoBehaviour
{
        public virtual IEnumerator Start()
        {
            yield return new WaitForSeconds(1);
            FadeInOut.fadeDir = 1; 
            FadeInOut.fadeSpeed = 0.5f;
            yield return new WaitForSeconds(1);
            Application.LoadLevel("Up");
        }
}
