/*
 * Two seconds after start, destroys Player and PlayerNGUI and loads the scene "Load6".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class es : MonoBehaviour
{
    public GameObject Player;
    public GameObject PlayerNGUI;

        /// <summary>
        /// Start is an IEnumerator, so it runs as a coroutine and the wait delays everything after
        /// it.
        /// </summary>
        public virtual IEnumerator Start()
        {
            yield return new WaitForSeconds(2);
            Destroy(Player);
            Destroy(PlayerNGUI);
            Application.LoadLevel("Load6");
        }
}
