/*
 * Turns this object toward playerTarget every frame and triggers a death sequence when the player
 * comes within 5 units. Update turns on noise on PlayerCamera2 near the player and, while dclosed
 * is true, starts Teleport. Teleport freezes play, switches to the horror camera, plays deadSound,
 * moves this object to target and fades. Out then hides the renders, activates Save and UnFreez,
 * destroys Player and NGUI, and loads scene "Load5".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

[Serializable]
public class SL : MonoBehaviour
{
    public Transform player;
    public Transform playerTarget;
    public AudioClip deadSound;
    public AudioSource audioEnter;

    public Transform target;
    public Transform myTransform;

    public Camera PlayerCamera;
    public Camera PlayerCamera2;
    public bool dclosed = true;

    public Camera Camera1;
    public GameObject HorrorCamera;
    public GameObject Freez;
    public GameObject UnFreez;

    public GameObject ElisRender;
    public GameObject ElisRender1;

    public GameObject Player;
    public GameObject NGUI;
    public GameObject Save;

        public virtual void Awake()
        {
            // Cached for Teleport, which moves this object through myTransform.
            myTransform = transform;
            ElisRender.SetActive(false);
            ElisRender1.SetActive(false);
        }

        public virtual void Update()
        {
            transform.LookAt(playerTarget);

            // At a distance of exactly 5 the noise turns on here but the strict check below fails,
            // so the sequence starts only once the player is strictly inside 5 units.
            if (Vector3.Distance(transform.position, player.position) <= 5)
                PlayerCamera2.GetComponent<NoiseAndScratches>().enabled = true;

            if (dclosed && Vector3.Distance(transform.position, player.position) < 5)
            {
                PlayerCamera2.GetComponent<NoiseAndScratches>().enabled = false;

                ElisRender.SetActive(true);
                ElisRender1.SetActive(true);

                // StartCoroutine runs Teleport up to its first yield immediately, and dclosed is
                // set false before that yield, so only one Teleport starts even though Update runs
                // every frame.
                StartCoroutine(Teleport());
            }
        }

        public virtual IEnumerator Teleport()
        {
            Freez.SetActive(true);

            Camera1.GetComponent<Camera>().enabled = false;
            HorrorCamera.SetActive(true);

            dclosed = false;
            transform.LookAt(playerTarget);
            PlayerCamera.GetComponent<NoiseAndScratches>().enabled = true;
            PlayerCamera.GetComponent<NoiseAndScratches>().grainIntensityMin = 0.5f;
            PlayerCamera.GetComponent<NoiseAndScratches>().grainIntensityMax = 1f;

            audioEnter.GetComponent<AudioSource>().clip = deadSound;
            audioEnter.PlayOneShot(deadSound);

            // The move is instant. The 4 s and 2 s waits follow, so Out starts 6 s after the
            // trigger and the scene loads one second after that.
            myTransform.position = target.position;
            yield return new WaitForSeconds(4);

            FadeInOut.fadeDir = 1; 
            FadeInOut.fadeSpeed = 0.5f;
            yield return new WaitForSeconds(2);

            StartCoroutine(Out());
        }

        public virtual IEnumerator Out()
        {
            ElisRender.SetActive(false);
            ElisRender1.SetActive(false);
            Save.SetActive(true);
            UnFreez.SetActive(true);

            yield return new WaitForSeconds(1);

            Destroy(Player);
            Destroy(NGUI);

            Application.LoadLevel("Load5");
        }
}
