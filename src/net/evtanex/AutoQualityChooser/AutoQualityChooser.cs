using net.evtanex.Singleton;

namespace net.evtanex.AutoQualityChooser
{
    /// <summary>
    /// Holds the quality settings that other scripts read through its Instance.
    /// </summary>
    public class AutoQualityChooser : SingletonBase
    {
        public AutoQualityChooserSettings settings = new AutoQualityChooserSettings();

        void Awake()
        {
            Elect();
        }

        public override void Elect()
        {
            Singleton<AutoQualityChooser>.Instance = this;
        }
    }
}
