namespace BelviDor
{
    /// <summary>
    /// The TCP listener that CreateTCPListenerThread starts with the form's TCP_PARAMS.
    /// </summary>
    public static class TCPThread
    {
        public static void tcpThreadFun(object parameters)
        {
            // [tcp]
        }
    }
}
