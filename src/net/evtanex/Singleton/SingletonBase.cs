/*
 * Abstract MonoBehaviour base that requires every subclass to implement the parameterless Elect
 * method.
 */
using UnityEngine;

namespace net.evtanex.Singleton
{
    public abstract class SingletonBase : MonoBehaviour
    {
        public abstract void Elect();
    }
}
