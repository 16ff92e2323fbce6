namespace Common.Platform
{
    /// <summary>
    /// The platform's part of a login request.
    /// </summary>
    public class PlatformRequest
    {
    }
}
