namespace AutoMate.Plugins.SNMP.Activities.SNMP
{
    /// <summary>
    /// Gets the value of an object.
    /// </summary>
    public class GetActivity
    {
    }

    /// <summary>
    /// Gets the value of the object that follows an object.
    /// </summary>
    public class GetNextActivity
    {
    }

    /// <summary>
    /// Sets the value of an object.
    /// </summary>
    public class SetActivity
    {
    }

    /// <summary>
    /// Gets the values of the objects under an object.
    /// </summary>
    public class WalkActivity
    {
    }

    /// <summary>
    /// Gets the values of many objects in one request.
    /// </summary>
    public class GetBulkActivity
    {
    }

    /// <summary>
    /// Sends a trap.
    /// </summary>
    public class SendTrapActivity
    {
    }
}
