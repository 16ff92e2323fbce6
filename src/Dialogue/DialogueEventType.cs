namespace Dialogue
{
	/// <summary>
	/// SKIP is the only member, so it is 0 and also the default value.
	/// </summary>
	public enum DialogueEventType
	{
		/// <summary>
		/// 客製化使用，要取消劇情時的方式
		/// </summary>
		SKIP
	}
}
