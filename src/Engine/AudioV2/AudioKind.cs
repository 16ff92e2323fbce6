using System;

namespace Engine.AudioV2
{
	/// <summary>
	/// 聲音種類
	/// </summary>
	[Flags]
	public enum AudioKind
	{
		/// <summary>
		/// 音效
		/// </summary>
		Sound = 1 << 0,
		/// <summary>
		/// 音樂
		/// </summary>
		Music = 1 << 1,
	}
}
