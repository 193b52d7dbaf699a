namespace AutoMate.Plugins.SNMP.Actions
{
    /// <summary>
    /// The SNMP version of a request.
    /// </summary>
    public enum VersionType
    {
        Version1,
        Version2c,
        Version3
    }

    /// <summary>
    /// How an SNMPv3 user is authenticated.
    /// </summary>
    public enum AuthenticationProtocol
    {
        None,
        MD5,
        SHA
    }

    /// <summary>
    /// How an SNMPv3 request is encrypted.
    /// </summary>
    public enum PrivacyAlgorithm
    {
        None,
        DES,
        AES
    }

    /// <summary>
    /// The generic trap of SNMPv1.
    /// </summary>
    public enum GenericType
    {
        ColdStart = 0,
        WarmStart = 1,
        LinkDown = 2,
        LinkUp = 3,
        AuthenticationFailure = 4,
        EgpNeighborLoss = 5,
        EnterpriseSpecific = 6
    }

    /// <summary>
    /// The unit of a timeout or a delay.
    /// </summary>
    public enum TimeMeasure
    {
        Milliseconds,
        Seconds,
        Minutes
    }

    /// <summary>
    /// The type of a value that is set or sent.
    /// </summary>
    public enum SyntaxType
    {
        Integer,
        OctetString,
        ObjectIdentifier,
        IpAddress,
        Counter32,
        Gauge32,
        TimeTicks,
        Opaque,
        Counter64
    }
}
