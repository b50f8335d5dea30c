using System;
using UnityEngine;

[Serializable]
public class FadeInOut : MonoBehaviour
{
    public static int fadeDir;
    public static float fadeSpeed;

    private float alpha;

        /// <summary>
        /// Moves the screen toward black (fadeDir 1) or clear (fadeDir -1) at fadeSpeed a second,
        /// held within 0..1. The screen starts clear.
        /// </summary>
        public virtual void Update()
        {
            alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
        }

        /// <summary>
        /// Draws a black overlay over the whole screen at the current alpha.
        /// </summary>
        public virtual void OnGUI()
        {
            GUI.color = new Color(0, 0, 0, alpha);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
        }
}
