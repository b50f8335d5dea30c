/*
 * Operates a door that also has a scripted slam. opendoor toggles through Open and Close using
 * dclosed, and both switch the DoorO collider off only for the length of their clip. Elis plays a
 * separate close clip and sound, then swaps Elis1 for Elis2 when it ends. Through StopP it keeps
 * the collider off for a further 20 seconds, and a later Open hides Elis2 again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class ElisCloseDoor : MonoBehaviour
{
    public GameObject Door;
    public GameObject DoorO;
    public AnimationClip DoorOpen;
    public AnimationClip DoorClose;
    public AnimationClip DoorCloseElis;
    public bool dclosed = true;

    public AudioClip openSound;
    public AudioClip closeSound;
    public AudioClip closeSoundElis;

    public GameObject Elis1;
    public GameObject Elis2;

        public virtual void opendoor()
        {
            if (dclosed)
                StartCoroutine(Open());
            else
                StartCoroutine(Close());
        }

        public virtual IEnumerator Open()
        {
            DoorO.GetComponent<Collider>().enabled = false;

            Door.GetComponent<AudioSource>().clip = openSound;
            Door.GetComponent<AudioSource>().PlayOneShot(openSound, 1);

            // Hidden as the opening begins, before the animation has run.
            Elis2.SetActive(false);

            Door.GetComponent<Animation>().clip = this.DoorOpen;
            Door.GetComponent<Animation>().Play();
            yield return new WaitForSeconds(this.DoorOpen.length);

            dclosed = false;
            DoorO.GetComponent<Collider>().enabled = true;
        }

        public virtual IEnumerator Close()
        {
            DoorO.GetComponent<Collider>().enabled = false;

            Door.GetComponent<AudioSource>().clip = closeSound;
            Door.GetComponent<AudioSource>().PlayOneShot(closeSound, 1);

            Door.GetComponent<Animation>().clip = this.DoorClose;
            Door.GetComponent<Animation>().Play();
            yield return new WaitForSeconds(this.DoorClose.length);

            dclosed = true;
            DoorO.GetComponent<Collider>().enabled = true;
        }

        public virtual IEnumerator Elis()
        {
            DoorO.GetComponent<Collider>().enabled = false;

            Door.GetComponent<AudioSource>().clip = closeSoundElis;
            Door.GetComponent<AudioSource>().PlayOneShot(closeSoundElis, 1);

            Door.GetComponent<Animation>().clip = this.DoorCloseElis;
            Door.GetComponent<Animation>().Play();
            // Elis1 and Elis2 change only after the whole clip has played.
            yield return new WaitForSeconds(this.DoorCloseElis.length);

            Elis1.SetActive(false);
            Elis2.SetActive(true);

            dclosed = true;

            // The collider returns 20 s after the clip ends, so a 2 s clip gives it back 22 s
            // after the call.
            StartCoroutine(StopP());
        }
        public virtual IEnumerator StopP()
        {
            yield return new WaitForSeconds(20);

            DoorO.GetComponent<Collider>().enabled = true;
        }
}
