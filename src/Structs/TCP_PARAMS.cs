/// <summary>
/// What the TCP listener thread and the form share.
/// </summary>
public class TCP_PARAMS
{
    public bool serverEnabled;
    public string localIpAddress;
    public bool connectionStatus;
}
