using System;

namespace BelviDor
{
    /// <summary>
    /// The texts of the system events that a lock records, in each language.
    /// </summary>
    public static class CsvMessageReader
    {
        public static string GetMessage(ushort id, Languages.Code language)
        {
            throw new NotImplementedException("[logs]");
        }
    }
}
