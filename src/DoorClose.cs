/*
 * Close plays closeSound once and then the ol clip on Door, so Door must carry both an AudioSource
 * and an Animation component.
 */
using System;
using UnityEngine;


[Serializable]
public class DoorClose : MonoBehaviour
{
    public GameObject Door;
    public AnimationClip ol;

    public AudioClip closeSound;

        public virtual void Close()
        {
            Door.GetComponent<AudioSource>().clip = closeSound;
            Door.GetComponent<AudioSource>().PlayOneShot(closeSound, 1);

            Door.GetComponent<Animation>().clip = ol;
            Door.GetComponent<Animation>().Play();
        }
}
