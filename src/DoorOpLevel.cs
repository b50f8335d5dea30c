/*
 * Toggles a door each time opendoor is called, playing the matching sound and animation clip on
 * Door. The dclosed flag picks the direction, and it is flipped only once the clip's full length
 * has elapsed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class DoorOpLevel : MonoBehaviour
{
    public GameObject Door;
    public GameObject DoorO;
    public AnimationClip DoorOpen;
    public AnimationClip DoorClose;
    /// <summary>
    /// Starts true, so the first opendoor call opens the door.
    /// </summary>
    public bool dclosed = true;

    public AudioClip openSound;
    public AudioClip closeSound;

        /// <summary>
        /// A call made while a clip is still playing sees the old dclosed value and starts the same
        /// direction again.
        /// </summary>
        public virtual void opendoor()
        {
            if (dclosed)
                StartCoroutine(Open());
            else
                StartCoroutine(Close());
        }

        public virtual IEnumerator Open()
        {
            // The DoorO collider is switched off on opening, and nothing in this class turns it
            // back on.
            DoorO.GetComponent<Collider>().enabled = false;

            Door.GetComponent<AudioSource>().clip = openSound;
            Door.GetComponent<AudioSource>().PlayOneShot(openSound, 1);

            Door.GetComponent<Animation>().clip = this.DoorOpen;
            Door.GetComponent<Animation>().Play();
            // Waits exactly the clip length, so a 1.2 s clip keeps dclosed true until 1.2 s after
            // the call.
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
}
