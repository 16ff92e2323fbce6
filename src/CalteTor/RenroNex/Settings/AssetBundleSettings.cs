
namespace CalteTor.RenroNex.Settings
{
    /// <summary>
    /// 說明：AB檔案的名稱後綴
    /// </summary>
    public static class AssetBundleSettings
    {
        //.android.unity3d只有吃Update最新的AB 但是舊AB會刪除導致讀不到 吃下載
        //[Old AB only architecture] (Android.unity3d IOS.unity3d) 只會吃Update(不會吃到清除的AB 老版本一律吃update) 但會吃到舊AB 或是跑下載讀取失敗機制
        private const string AndroidExtension = ".android.unity3d";
        private const string IosExtension = ".ios.unity3d";
		/// <summary>
		/// A const, so callers compiled into other assemblies keep the old suffix until they are
		/// rebuilt.
		/// </summary>
		public const string CurrentExtension = AndroidExtension;
    }
}
