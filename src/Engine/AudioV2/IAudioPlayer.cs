/*
 * Disposable audio player. It plays a clip, or a path at a given version, with replace and loop
 * off by default, and exposes a settable time and pause state.
 */
using System;
using UnityEngine;

namespace Engine.AudioV2
{
	public interface IAudioPlayer : IDisposable
	{
		float time { get; set; }
		bool paused { get; set; }

		void Play(AudioClip sound, bool replace = false, bool loop = false);
		void Play(string audioPath, int version, bool replace = false, bool loop = false);
		void Stop();
	}
}
