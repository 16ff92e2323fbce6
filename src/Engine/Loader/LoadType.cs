namespace Engine.Loader
{
    /// <summary>
    /// 加載類型
    /// </summary>
    public enum LoadType
    {
        /// <summary>
        /// 下載
        /// <para>遠端加載後會將它快取, 以方便下次離線時可以直接讀取</para>
        /// <para>平台: Android, iOS, WinPhone8, Windows</para>
        /// </summary>
        Download,
        /// <summary>
        /// 快取或下載
        /// <para>優先使用本地檔案，假如不存在才採用遠端取得</para>
        /// <para>當采用遠端獲取時，遠端加載後會將它快取, 以方便下次離線時可以直接讀取</para>
        /// <para>平台: Android, iOS, WinPhone8, Windows</para>
        /// </summary>
        CacheOrDownload
    }
}
