/// <summary>
/// Asks for one panel: Path names its view under Resources, ShowData goes to the panel's
/// ImplementReadyShow. The caller keeps the request and reads its state after IsClosed.
/// </summary>
public abstract class UIRequest
{
    public abstract string Path { get; }

    public object[] ShowData { get; protected set; }

    public bool IsClosed { get; internal set; }
}
