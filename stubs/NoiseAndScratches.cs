// A stand-in for the Standard Assets image effect, not the effect itself: a renderer effect on a
// camera whose switches and grain are logged; nothing is drawn.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class NoiseAndScratches : MonoBehaviour
    {
        float minimum, maximum;

        public float grainIntensityMin
        {
            get => minimum;
            set
            {
                minimum = value;
                Engine.Write($"{gameObject.name}.NoiseAndScratches.grainIntensityMin = {value}");
            }
        }

        public float grainIntensityMax
        {
            get => maximum;
            set
            {
                maximum = value;
                Engine.Write($"{gameObject.name}.NoiseAndScratches.grainIntensityMax = {value}");
            }
        }
    }
}
