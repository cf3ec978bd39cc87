// The stand-in's UI, Audio and SceneManagement (see UnityEngine.cs).

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        private float current;
        public event Action<float> onValueChanged;

        public float value
        {
            get => current;
            set
            {
                // Unlike Unity's Slider, this setter does not clamp to a minimum and maximum, so
                // -20 or -30 is kept.
                if (value != current)
                {
                    onValueChanged?.Invoke(current = value);
                }
            }
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer
    {
        private readonly Dictionary<string, float> floats = new();
        public void SetFloat(string name, float value) => floats[name] = value;
        public bool GetFloat(string name, out float value) => floats.TryGetValue(name, out value);
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        private static Scene active;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex) => active = new(sceneBuildIndex);
    }
}
