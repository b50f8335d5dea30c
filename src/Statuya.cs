/*
 * Picap activates pl and deactivates DoorClose and thiObject, in that order.
 */
using System;
using UnityEngine;


[Serializable]
public class Statuya : MonoBehaviour
{
    public GameObject pl;
    public GameObject DoorClose;
    public GameObject thiObject;

        public virtual void Picap()
        {
            pl.SetActive(true);
            this.DoorClose.SetActive(false);
            thiObject.SetActive(false);
        }
}
