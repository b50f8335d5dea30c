/*
 * Drives a door with two opening and two closing coroutines, all sharing the dclosed flag that
 * opendoor reads to choose between Open and Close. OpenM plays the os clip with its own sound.
 * CloseM closes with the normal clip and then, through Pause, re-enables the DoorO collider 20
 * seconds later. Nothing in this class starts OpenM or CloseM, so they run only when other code
 * starts them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class DoorOpenM : MonoBehaviour
{
    public GameObject Door;
    public GameObject DoorO;
    public AnimationClip DoorOpen;
    public AnimationClip DoorClose;
    public AnimationClip os;
    /// <summary>
    /// Set only after an animation finishes, so while a clip plays it still holds the previous
    /// state.
    /// </summary>
    public bool dclosed = true;

    public AudioClip openSound;
    public AudioClip closeSound;
    public AudioClip openSoundM;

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

            Door.GetComponent<Animation>().clip = this.DoorOpen;
            Door.GetComponent<Animation>().Play();
            yield return new WaitForSeconds(this.DoorOpen.length);

            dclosed = false;
        }

        public virtual IEnumerator Close()
        {
            Door.GetComponent<AudioSource>().clip = closeSound;
            Door.GetComponent<AudioSource>().PlayOneShot(closeSound, 1);

            Door.GetComponent<Animation>().clip = this.DoorClose;
            Door.GetComponent<Animation>().Play();
            yield return new WaitForSeconds(this.DoorClose.length);

            dclosed = true;
        }

        /// <summary>
        /// Same as Open except for the clip and sound, and it also leaves the DoorO collider off.
        /// </summary>
        public virtual IEnumerator OpenM()
        {
            DoorO.GetComponent<Collider>().enabled = false;

            Door.GetComponent<AudioSource>().clip = openSoundM;
            Door.GetComponent<AudioSource>().PlayOneShot(openSoundM, 1);

            Door.GetComponent<Animation>().clip = os;
            Door.GetComponent<Animation>().Play();
            yield return new WaitForSeconds(os.length);

            dclosed = false;
        }

        public virtual IEnumerator CloseM()
        {
            // The collider stays off through the close and for 20 s after it, so with a 1.5 s clip
            // it comes back at about 21.5 s after the call.
            DoorO.GetComponent<Collider>().enabled = false;

            Door.GetComponent<AudioSource>().clip = closeSound;
            Door.GetComponent<AudioSource>().PlayOneShot(closeSound, 1);

            Door.GetComponent<Animation>().clip = this.DoorClose;
            Door.GetComponent<Animation>().Play();
            yield return new WaitForSeconds(this.DoorClose.length);

            dclosed = true;

            // Started only after dclosed is set, so the 20 s wait counts from the end of the
            // animation.
            StartCoroutine(Pause());
        }

        public virtual IEnumerator Pause()
        {
            yield return new WaitForSeconds(20);

            DoorO.GetComponent<Collider>().enabled = true;
        }
}
