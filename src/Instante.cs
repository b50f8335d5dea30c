/*
 * On start, spawns a copy of woron at glowstickPlace's position with no rotation, then deactivates
 * Alise half a second later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class Instante : MonoBehaviour
{
    public Transform glowstickPlace;
    public GameObject woron;
    public GameObject Alise;

        public virtual void Start()
        {
            StartCoroutine(Open());
        }

        public virtual IEnumerator Open()
        {
            // The returned copy is not stored, so nothing here can move or remove it later.
            GameObject.Instantiate(woron, glowstickPlace.position, Quaternion.identity);
            yield return new WaitForSeconds(0.5f);
            Alise.SetActive(false);
        }
}
