// Stand-in for the Unity engine's built-in components and assets that the game's scripts touch:
// animator, audio source, rigidbody, collider and material.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value)
        {
            Engine.Show(this.name, name + "=" + value);
        }
    }

    public class AudioSource : Behaviour { }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component { }

    public class Material : Object { }

    public static class RenderSettings
    {
        static Material sky;

        public static Material skybox
        {
            get { return sky; }
            set
            {
                sky = value;
                Engine.Show("skybox", value.name);
            }
        }
    }
}
