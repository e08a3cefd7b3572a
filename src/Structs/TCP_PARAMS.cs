/// <summary>
/// What the TCP listener thread and the form share.
/// </summary>
public class TCP_PARAMS
{
    public bool serverEnabled;
    public string localIpAddress;
    public bool connectionStatus;
    /// <summary>
    /// The form that started the thread: its settings file, and where what clients send goes.
    /// </summary>
    public BelviDor.MainPanel form;
}
