using Engine.Datas;

/// <summary>
/// Request for one prefab: its bundle path, version and asset name. DatasManager.Load fills
/// MainData with the loaded GameObject, or leaves it null when nothing is found.
/// </summary>
public class GameObjBundleRequest
{
    public string Path;
    public int Version;
    public string Name;
    public StorageType StorageType;
    public bool IsAsyncRes;
    public object MainData;

    public GameObjBundleRequest(string path, int version, string name)
    {
        Path = path;
        Version = version;
        Name = name;
    }
}
