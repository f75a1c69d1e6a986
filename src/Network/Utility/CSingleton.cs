/*
 * Lazily creates and caches one instance per type argument, built on first access to Singleton.
 */
using System;



namespace UnityGMClient.Network.Utility
{
    public class CSingleton<TYPE>
    {
        private static TYPE m_singletion = default(TYPE);
        private static object m_lockObject = new System.Object( );

        public static TYPE Singleton
        {
            get
            {
                // The instance is checked once without the lock and again inside it, so concurrent
                // first callers create only one. Passing true to CreateInstance allows a
                // non-public parameterless constructor.
                if (m_singletion == null)
                {
                    lock (m_lockObject)
                    {
                        if (m_singletion == null)
                        {
                            m_singletion =(TYPE)Activator.CreateInstance(typeof(TYPE), true);
                        }
                    }
                }

                return m_singletion;
            }
        }
    }
}
