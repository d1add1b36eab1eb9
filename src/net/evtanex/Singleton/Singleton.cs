namespace net.evtanex.Singleton
{
    /// <summary>
    /// The elected instance of a SingletonBase component; its Elect() sets it.
    /// </summary>
    public static class Singleton<T> where T : SingletonBase
    {
        public static T Instance;
    }
}
