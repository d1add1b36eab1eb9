using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays a clip looped into a RawImage. Setting Check from any script restarts it.
/// </summary>
public class StreamVideo : MonoBehaviour
{
    public static bool Check;
    public RawImage image;
    public VideoClip videoToPlay;
    private VideoPlayer videoPlayer;
    private VideoSource videoSource;
    private AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
        // Keeps playback running while the app is unfocused.
        Application.runInBackground = true;
        StartCoroutine(playVideo(videoToPlay));
    }

    public void Play(VideoClip vc)
    {
        StartCoroutine(playVideo(vc));
    }

    public IEnumerator playVideo(VideoClip vc)
    {
        //Add VideoPlayer to the GameObject
        if (videoPlayer == null)
            videoPlayer = gameObject.AddComponent<VideoPlayer>();
        //Add AudioSource
        if (audioSource == null)
            audioSource = gameObject.AddComponent<AudioSource>();

        //Disable Play on Awake for both Video and Audio
        videoPlayer.playOnAwake = false;
        audioSource.playOnAwake = false;
        audioSource.Pause();

        //We want to play from a video clip
        videoPlayer.source = VideoSource.VideoClip;

        //Set Audio Output to AudioSource
        videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;

        //Assign the Audio from Video to AudioSource to be played
        videoPlayer.EnableAudioTrack(0, true);
        // Audio routing is set before Prepare so the track plays through audioSource.
        videoPlayer.SetTargetAudioSource(0, audioSource);

        //Set video To Play
        videoPlayer.clip = vc;

        //Prepare Video
        videoPlayer.Prepare();

        //Wait until video is prepared
        while (!videoPlayer.isPrepared)
        {

            // Polls once per frame with no timeout. A clip that never prepares keeps the coroutine
            // alive.
            yield return null;
        }

        //Assign the Texture from Video to RawImage to be displayed
        image.texture = videoPlayer.texture;


        //Play Video
        videoPlayer.Play();

        //Loop Video and Play Sound
        videoPlayer.isLooping = true;
        audioSource.Play();

        // isLooping keeps isPlaying true, so this loop ends only when playback stops.
        while (videoPlayer.isPlaying)
        {
            yield return null;
        }
    }

    void Update()
    {
        // Several requests in one frame cause a single restart, since the flag is cleared.
        if (Check == true)
        {
            Application.runInBackground = true;
            StartCoroutine(playVideo(videoToPlay));
            Check = false;
        }
    }

    public void StopVideo()
    {
        // Requires playVideo to have run once; before that videoPlayer is null.
        videoPlayer.Stop();
    }
}
