namespace Engine.Net
{
    /// <summary>
    /// The requests sent together through INetControl.SendRequests.
    /// </summary>
    public class RequestBuf
    {
    }
}
