// Stand-ins for outside packages (not the packages): the spline that moves traffic, the traffic
// walker and the popup opener, each with only the members the scripts use.
using UnityEngine;

public class CurvySpline : MonoBehaviour { }

public class Traffic : MonoBehaviour { }

public class PopupOpener : MonoBehaviour
{
    public virtual void OpenPopup() { }
}
