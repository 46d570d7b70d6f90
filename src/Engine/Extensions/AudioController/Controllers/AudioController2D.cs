/*
 * Initialize must run first to set both paths and fill the stack with sources on one root object.
 * Sources are lent out by GetAudioSource and pushed back by ReturnAudioSource.
 */
using System.Collections.Generic;
using Engine.Extensions.AudioController.Interfaces;
using UnityEngine;

namespace Engine.Extensions.AudioController.Controllers
{
	/// <summary>
	/// Pool of 2D audio sources on one object. Clips are looked up in the scene's sounds folder, then in the common one.
	/// </summary>
	public class AudioController2D : I2DAudioController
	{
		private readonly Stack<AudioSource> _freeSources = new Stack<AudioSource>();
		private GameObject _root;
		private string _soundsPath;
		private string _commonPath;

		public float Volume { get; set; } = 1f;

		public void Initialize(string soundsPath, int sourcesCount, string commonPath)
		{
			_soundsPath = soundsPath;
			_commonPath = commonPath;
			_root = new GameObject("Audio2D");

			for (var i = 0; i < sourcesCount; i++)
			{
				_freeSources.Push(_root.AddComponent<AudioSource>());
			}
		}

		public AudioSource GetAudioSource(string soundName, float volume)
		{
			// An empty pool adds a new source rather than failing, and recreates the root if
			// Dispose cleared it. With 5 sources lent out, a sixth request adds a sixth source.
			var source = _freeSources.Count > 0 ? _freeSources.Pop() : (_root ?? (_root = new GameObject("Audio2D"))).AddComponent<AudioSource>();
			source.clip = Resources.Load<AudioClip>($"{_soundsPath}/{soundName}") ?? Resources.Load<AudioClip>($"{_commonPath}/{soundName}");
			// The call's volume is scaled by the controller-wide Volume: 0.5 with Volume 0.8 gives
			// 0.4.
			source.volume = volume * Volume;
			return source;
		}

		public void ReturnAudioSource(AudioSource audioSource)
		{
			audioSource.Stop();
			// Loop and clip are reset so the next borrower gets a plain source.
			audioSource.loop = false;
			audioSource.clip = null;
			_freeSources.Push(audioSource);
		}

		public void Dispose()
		{
			_freeSources.Clear();
			_root = null;
		}
	}
}
