namespace Engine.Datas
{
    /// <summary>
    /// 快取種類
    /// </summary>
    public enum StorageType
    {
        /// <summary>
        /// 不做快取
        /// </summary>
        Not,
        /// <summary>
        /// 弱快取
        /// <para>iOS為NSUserDefaults</para>
        /// <para>Android為SharedPreferences</para>
        /// </summary>
        WeakSave,
        /// <summary>
        /// 強快取
        /// <para>iOS為NSKeyedArchiver</para>
        /// <para>Android為存於SDCard</para>
        /// </summary>
        StrongSave
    }
}
