using UnityEngine;
using net.evtanex.Singleton;

namespace net.evtanex.FPSCounter
{
    /// <summary>
    /// Measures the frame rate from the real time of the frames, averaged over half a second.
    /// </summary>
    public class FramerateCounter : SingletonBase
    {
        public float currentFrameRate;
        int frames;
        float elapsed;

        void Awake()
        {
            Elect();
        }

        public override void Elect()
        {
            Singleton<FramerateCounter>.Instance = this;
        }

        void Update()
        {
            frames++;
            elapsed += Time.unscaledDeltaTime;
            if (elapsed >= 0.5f)
            {
                currentFrameRate = frames / elapsed;
                frames = 0;
                elapsed = 0;
            }
        }
    }
}
