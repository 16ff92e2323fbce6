namespace Common.GameDatas
{
	/// <summary>
	/// 每日登入獎勵顯示類型
	/// </summary>
	public enum LoginRewardPageType
	{
		/// <summary>
		/// 無
		/// </summary>
		NONE = 0,
		/// <summary>
		/// 等主頁面建立
		/// </summary>
		WAIT_FOR_SHOW = 1,
		/// <summary>
		/// 已完成
		/// </summary>
		FINISH = 2
	}
}
