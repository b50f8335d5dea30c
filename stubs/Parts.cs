// A stand-in for the Unity engine's parts of a game object, not Unity itself: cameras, lights,
// colliders, animations and sounds log what they are told to do; nothing is drawn or heard.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }

    public class Light : Behaviour
    {
        float level;

        public float intensity
        {
            get => level;
            set
            {
                level = value;
                Engine.Write($"{gameObject.name}.Light.intensity = {value:0.00}");
            }
        }
    }

    public class Collider : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set => SetEnabled(ref isEnabled, value);
        }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class AudioClip : Object
    {
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip { get; set; }

        public void Play() => Engine.Write($"{gameObject.name}.Animation.Play({clip?.name ?? "none"})");
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public void Play() => Engine.Write($"{gameObject.name}.AudioSource.Play({clip?.name ?? "none"})");

        public void PlayOneShot(AudioClip clip, float volumeScale = 1) =>
            Engine.Write($"{gameObject.name}.AudioSource.PlayOneShot({clip?.name ?? "none"}, {volumeScale})");
    }
}
