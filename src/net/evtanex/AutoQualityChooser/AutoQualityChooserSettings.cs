/*
 * Serializable settings for automatic quality selection.
 */
using System;
using UnityEngine;

namespace net.evtanex.AutoQualityChooser
{
    [Serializable]
    public class AutoQualityChooserSettings
    {
        public bool forceBestQualityOnStart = true;
        public bool disableAfterManualQualityChange = true;
        /// <summary>
        /// ParticleAmountIncreaser raises emission while FPS is at least 90% of this value; with
        /// the default of 20, that threshold is 18.
        /// </summary>
        public float minAcceptableFramerate = 20f;
        public int timeBeforeQualityDowngrade = 5;
    }
}
