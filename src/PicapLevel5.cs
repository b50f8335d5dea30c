/*
 * Picap switches scene state in one call: Pauki, Cnopka and Horror are activated, while DoorOpen
 * and CameraOBJ are deactivated.
 */
using System;
using UnityEngine;


[Serializable]
public class PicapLevel5 : MonoBehaviour
{
    public GameObject CameraOBJ;
    public GameObject Cnopka;
    public GameObject Horror;
    public GameObject Pauki;
    public GameObject DoorOpen;

        public virtual void Picap()
        {
            Pauki.SetActive(true);
            Cnopka.SetActive(true);
            Horror.SetActive(true);
            this.DoorOpen.SetActive(false);

            CameraOBJ.SetActive(false);
        }
}
