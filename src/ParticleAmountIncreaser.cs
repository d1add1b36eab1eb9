using UnityEngine;
using net.evtanex.Singleton;
using net.evtanex.FPSCounter;
using net.evtanex.AutoQualityChooser;

public class ParticleAmountIncreaser : MonoBehaviour
{
    //Variables
    ParticleSystem particles;


    // Use this for initialization
    void Start()
    {
        particles = GetComponent<ParticleSystem>();
        // Emission starts at zero and only rises while the frame-rate check below passes.
        particles.emissionRate = 0;
    }

    // Update is called once per frame
    void Update()
    {
        //If FPS is at least 90% of the minimum FPS requirement 
        //Increase the amount of particles in the scene
        if (Singleton<FramerateCounter>.Instance.currentFrameRate >= 0.9 * Singleton<AutoQualityChooser>.Instance.settings.minAcceptableFramerate)
        {
            // Grows by 10 per second of frame time, e.g. 60 frames of 1/60 s add 10. It never
            // shrinks here.
            particles.emissionRate = particles.emissionRate + Time.deltaTime * 10f;
        }
            
    }
}
