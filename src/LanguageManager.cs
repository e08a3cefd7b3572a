using System.Collections.Generic;
using System.IO;

/// <summary>
/// The texts of the current language (Languages.Language), read from
/// resources/lang/&lt;language&gt;.txt: one "key;text" line each, "\n" in a text is a line break.
/// A key without a text comes back as it is.
/// </summary>
public static class LanguageManager
{
    private static Dictionary<string, string> texts;
    private static Languages.Code textsLanguage;

    public static string GetText(string key)
    {
        if (texts == null || textsLanguage != Languages.Language)
        {
            Dictionary<string, string> loaded = new Dictionary<string, string>();
            string file = Path.Combine(Path.Combine("resources", "lang"), Languages.Language + ".txt");
            foreach (string line in File.ReadAllLines(file))
            {
                int separator = line.IndexOf(';');
                if (separator > 0)
                {
                    loaded[line.Substring(0, separator)] = line.Substring(separator + 1).Replace("\\n", "\n");
                }
            }
            textsLanguage = Languages.Language;
            texts = loaded;
        }
        string text;
        return texts.TryGetValue(key, out text) ? text : key;
    }
}
