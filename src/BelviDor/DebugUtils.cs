using System;

namespace BelviDor
{
    /// <summary>
    /// The program's debug trace, written to the console it was started from.
    /// </summary>
    public static class DebugUtils
    {
        public static void brm(string text)
        {
            Console.Write(text);
        }
    }
}
