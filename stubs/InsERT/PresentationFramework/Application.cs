// Stand-in for WPF's System.Windows.Application, as far as the nexo host application uses it
// (Mono ships no WPF): Run() starts the application without a window or message loop, Current
// is the running application, Shutdown() ends it.
using System;

namespace System.Windows
{
    public class Application
    {
        private bool zakonczona;

        public static Application Current { get; private set; }

        public int Run()
        {
            Current = this;
            zakonczona = false;
            try
            {
                OnStartup();
            }
            finally
            {
                zakonczona = true;
                Current = null;
            }
            return 0;
        }

        /// <summary>Wywoływane raz po starcie aplikacji.</summary>
        protected virtual void OnStartup()
        {
        }

        public void Shutdown()
        {
            zakonczona = true;
        }

        public bool CzyZakonczona => zakonczona;
    }
}
