namespace Engine.Net
{
    /// <summary>
    /// Debug is 0, the default, so an unset mode reads as Debug.
    /// </summary>
    public enum NetMode
    {
        Debug,      //遠端會自動偵測 要轉正式檔時更改版本
        Version1,   //http
        Version2    //websocket
    }
}
