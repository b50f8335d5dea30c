/*
 * Start and Update are empty, so attaching this component changes nothing.
 */
using System;
using UnityEngine;


[Serializable]
public class DoorLevel5 : MonoBehaviour
{
        public virtual void Start()
        {
        }

        public virtual void Update()
        {
        }
}
