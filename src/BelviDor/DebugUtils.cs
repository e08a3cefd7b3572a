using System;

namespace BelviDor
{
    /// <summary>
    /// The program's debug trace, written to the console it was started from while the settings
    /// file's DEBUG switch is on.
    /// </summary>
    public static class DebugUtils
    {
        public static bool enabled;

        public static void Trace(string text)
        {
            if (enabled)
            {
                Console.Write(text);
            }
        }
    }
}
