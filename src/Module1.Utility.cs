using System;
using System.Collections.Generic;
using System.IO;
using Belvidor;

internal partial class Module1
{
    /// <summary>
    /// Writes KEY;VALUE into a settings file: every line of that key is replaced where it stands,
    /// the other lines stay, a new key goes at the end, a missing file is made.
    /// </summary>
    internal static unsafe void SaveSetting(UTILITIY* self, string fileName, string key, string value)
    {
        List<string> lines = File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName)) : new List<string>();
        string line = key + ";" + value;
        bool found = false;
        for (int i = 0; i < lines.Count; i++)
        {
            if (lines[i].StartsWith(key + ";"))
            {
                lines[i] = line;
                found = true;
            }
        }
        if (!found)
        {
            lines.Add(line);
        }
        File.WriteAllLines(fileName, lines.ToArray());
    }

    /// <summary>
    /// The user's downloads folder.
    /// </summary>
    internal static unsafe string DownloadsFolder(UTILITIY* self)
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
    }

    /// <summary>
    /// Whether a Tronic model byte is one of the two models that ModelDeviceId knows ('P' and 'S').
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsKnownModel(UTILITIY* self, byte model)
    {
        return model == 0x50 || model == 0x53;
    }
}
