/*
 * On Awake, schedules destruction of this object after m_TimeOut seconds, 1 by default.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectDestructor : MonoBehaviour
    {
        [SerializeField] private bool m_DetachChildren;
        [SerializeField] private float m_TimeOut = 1;


        private void Awake()
        {
            Invoke("DestroyNow", m_TimeOut);
        }


        private void DestroyNow()
        {
            if (m_DetachChildren)
            {
                // Unparents the children first so they outlive this object.
                transform.DetachChildren();
            }
            DestroyObject(gameObject);
        }
    }
}
