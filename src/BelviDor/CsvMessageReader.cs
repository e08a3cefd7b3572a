using System.Collections.Generic;
using System.IO;

namespace BelviDor
{
    /// <summary>
    /// The texts of the system events that a lock records, in each language, from
    /// resources/sysevents.csv: a header line naming the languages, then one "id;text;text..."
    /// line an event id; the line "?" holds the text of an unknown id ({0} is the id).
    /// </summary>
    public static class CsvMessageReader
    {
        private static Dictionary<string, string[]> messages;
        private static string[] languages;

        public static string GetMessage(ushort id, Languages.Code language)
        {
            if (messages == null)
            {
                Dictionary<string, string[]> loaded = new Dictionary<string, string[]>();
                foreach (string line in File.ReadAllLines(Path.Combine("resources", "sysevents.csv")))
                {
                    string[] fields = line.Split(';');
                    loaded[fields[0]] = fields;
                }
                languages = loaded["ID"];
                messages = loaded;
            }
            int column = System.Array.IndexOf(languages, language.ToString());
            string[] texts;
            return messages.TryGetValue(id.ToString(), out texts) ? texts[column] : string.Format(messages["?"][column], id);
        }
    }
}
