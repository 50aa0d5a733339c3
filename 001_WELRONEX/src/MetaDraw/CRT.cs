/*
 * Runs a native runtime initialization once, guarded by a lock, when Initialize is first called.
 */
using System;
using Microsoft.VisualC;

namespace WELRONEX.MetaDraw
{
    class CRT
    {
        [MiscellaneousBits(1)]
        class Initializer
        {
            public Initializer()
            {
                Module.__crt_dll_initialize();
            }
        }

        private static Object m_lock;

        public static void Initialize()
        {
            System.Threading.Monitor.Enter(m_lock);
            try
            {
                // The null check inside the lock means repeated or concurrent calls build
                // Initializer, and so run its call, only once.
                if (m_initializer == null)
                {
                    m_initializer = new Initializer();
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(m_lock);
            }
        }
        /// <summary>
        /// The lock object has to exist before Initialize first runs, because Monitor.Enter throws
        /// on a null argument.
        /// </summary>
        static CRT()
        {
            m_lock = new Object();
        }

        static Initializer m_initializer;
    }

}
