using System;
using Link.Cob.NonSafe.Utility;

namespace LinkNonSafeUtility.Tests
{
    /// <summary>
    /// Starts the helper programs as the panel software does, prints the web cache's process ID and
    /// exits without shutting anything down.
    /// </summary>
    public static class ExitHost
    {
        public static void Main()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            LinkComponents.LoadConfiguration();
            LinkComponents.StartExternalInterfaces();
            Console.WriteLine(LinkComponents.CacheProcess.Id);
        }
    }
}
