// Stand-in for the game engine (not the engine): the UI, video, scene and rendering modules, with
// only the members the project's scripts call. Video is not decoded.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour { }

    public class RawImage : Behaviour
    {
        public Texture texture { get; set; }
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip, Url }

    public enum VideoAudioOutputMode { None, AudioSource, Direct, APIOnly }

    public class VideoClip : Object { }

    /// <summary>Prepare makes a texture at once; playing only sets the state.</summary>
    public class VideoPlayer : Behaviour
    {
        public bool playOnAwake { get; set; } = true;

        public VideoSource source { get; set; }

        public VideoAudioOutputMode audioOutputMode { get; set; }

        public VideoClip clip { get; set; }

        public bool isLooping { get; set; }

        public bool isPrepared { get; private set; }

        public bool isPlaying { get; private set; }

        public Texture texture { get; private set; }

        public bool audioTrackEnabled { get; private set; }

        public AudioSource targetAudioSource { get; private set; }

        public void EnableAudioTrack(ushort trackIndex, bool enabled) => audioTrackEnabled = enabled;

        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) => targetAudioSource = source;

        public void Prepare()
        {
            texture = new Texture();
            isPrepared = true;
        }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = isPrepared = false;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.RequestLoad(sceneName);

        /// <summary>The one loaded scene, whatever the index.</summary>
        public static Scene GetSceneAt(int index) => new Scene { name = Host.SceneName };
    }
}

namespace UnityEngine.Rendering
{
    /// <summary>The module's namespace; the scripts name it and use none of its types.</summary>
    public enum IndexFormat { UInt16, UInt32 }
}
