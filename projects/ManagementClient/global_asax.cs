namespace ASP
{
    /// <summary>
    /// The console's application class as the pages name it; Global.asax inherits it.
    /// </summary>
    public class global_asax : ManagementClient.Global
    {
    }
}
