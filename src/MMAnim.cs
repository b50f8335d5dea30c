/*
 * At start, sets ManikenAnim as the default clip of the Maniken object's Animation and plays it.
 */
using System;
using UnityEngine;


[Serializable]
public class MMAnim : MonoBehaviour
{
    public GameObject Maniken;
    public AnimationClip ManikenAnim;

        public virtual void Start()
        {
            Maniken.GetComponent<Animation>().clip = ManikenAnim;
            Maniken.GetComponent<Animation>().Play();
        }
}
