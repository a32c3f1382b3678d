/*
 * Lazily creates one shared T for each closed generic type. A double-checked lock makes concurrent
 * first accesses construct it only once.
 */
using System;

public class Single<T> where T : class, new()
{
    static T m_instance;
    static readonly object m_lock = new object();

    public static T Instance
    {
        get
        {
            if (m_instance == null)
            {
                lock (m_lock)
                {
                    if (m_instance == null)
                    {
                        m_instance = new T();
                    }
                }
            }
            return m_instance;
        }
    }
}
