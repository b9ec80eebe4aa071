using System;

namespace SharedCore.COTS.Singleton
{
    /// <summary>
    /// One shared T, created on first use through its non-public constructor.
    /// </summary>
    public abstract class LazySingleton<T> where T : class
    {
        private static readonly Lazy<T> _Instance = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        public static T Instance
        {
            get { return _Instance.Value; }
        }
    }
}
