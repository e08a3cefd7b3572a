/// <summary>
/// The language the program shows, in the order of the system tab's radio buttons; "LANG;n" in
/// the config file keeps it (SaveLanguage).
/// </summary>
public static class Languages
{
    public enum Code
    {
        GB,
        SP,
        FR,
        DE,
        CAT
    }

    public static Code Language = Code.GB;
}
