/// <summary>
/// Stores the server status data as one shared static Json set by SetData, and reads parts of it
/// through typed getters for server state, links, patch info, messages and loading guides. SetData
/// has to run before any getter, since each getter reads the stored object directly. Each getter
/// casts what it finds, so an entry that is missing or of another type fails at the moment it is
/// read.
/// </summary>
public class LoginStatus
{
    public const string MSG_11 = "通信エラー\n通信状況を確認し、再度アクセスしてください";
    public const string MSG_12 = "確認";
    public const string MSG_13 = "確認";

    public const string TAB_IS_ON = "server_is_on";
    public const string TAB_CHECK_CONNECTION_STRING = "check_connection_string";
    public const string TAB_URL = "url";
    public const string TAB_PATCH = "patch";
    public const string TAB_FBTIP = "fbtip";
    public const string TAB_MAINTAIN = "maintain";
    public const string TAB_UPDATE = "update";
    public const string TAB_LOADING = "loading";
    public const string TAB_MSG = "msg";
    /// <summary>
    /// Shared by every getter and replaced as a whole on each SetData call.
    /// </summary>
    private static Json _data;


    // --------
    // 取值器
    //

    // 伺服器是否開啟
    public static bool ServerIsOn
    {
        get { return (bool)_data[TAB_IS_ON]; }
    }

    // 與 server 連線用 string
    public static string CheckConnection
    {
        get { return (string)_data[TAB_CHECK_CONNECTION_STRING]; }
    }

    // FaceBook 粉專管理路徑
    public static string FacebookFanPage
    {
        get { return (string)_data[TAB_URL][ "facebook_fanpage" ]; }
    }

    // NG 回報信箱
    public static string Mail
    {
        get { return (string)_data[TAB_URL][ "mail" ]; }
    }

    // UnZIP Data 的 客戶端版本號
    public static int PatchVer
    {
        // The patch entry is read by position: index 0 is the version, 1 the name and 2 the thread
        // count.
        get { return (int)_data[TAB_PATCH][ 0 ]; }
    }

    // UnZIP Data 的 Patch名稱
    public static string PatchName
    {
        get { return (string)_data[TAB_PATCH][ 1 ]; }
    }

    // 建立 UnZIP Data 使用的 Thread 數量
    public static int PatchThreadNum
    {
        get { return (int)_data[TAB_PATCH][ 2 ]; }
    }

    // 提示玩家必須更新客戶端訊息
    public static string UpdateClientMsg
    {
        get { return (string)_data[TAB_UPDATE]; }
    }

    // 提示玩家伺服器系統維護訊息
    public static string MaintainMsg
    {
        get { return (string)_data[TAB_MAINTAIN]; }
    }

    // 帳號提示訊息
    public static string FBTip
    {
        get { return (string)_data[TAB_FBTIP]; }
    }

    // 等待時間
    public static int LoadingSec
    {
        get { return (int)_data[TAB_LOADING][ "sec" ]; }
    }

    // Login Loading 
    public static Json LoginLoadingGuides
    {
        get { return _data[TAB_LOADING][ "login_guides" ]; }
    }

    // Battle Loading 
    public static Json BattleLoadingGuides
    {
        get { return _data[TAB_LOADING][ "battle_guides" ]; }
    }

    // --------
    // 方法
    //

    // 取得指定編號的訊息
    public static string GetMsg( int id )
    {
        // The id goes straight to the msg entry's indexer, with no range check here.
        return (string)_data[TAB_MSG][ id ];
    }

    // 設定伺服器狀態資料
    public static void SetData( Json data )
    {
        // Keeps the reference as given, so the getters read whatever this object holds at that
        // time.
        _data = data;
    }
}
