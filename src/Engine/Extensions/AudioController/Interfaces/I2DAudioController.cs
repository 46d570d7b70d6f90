/*
 * Contract for 2D sound: after Initialize, AudioSources are taken by sound name and volume and
 * handed back when done.
 */
using UnityEngine;

namespace Engine.Extensions.AudioController.Interfaces
{
	public interface I2DAudioController
	{
		float Volume { get; set; }
		void Initialize(string soundsPath, int sourcesCount, string commonPath);
		AudioSource GetAudioSource(string soundName, float volume);
		void ReturnAudioSource(AudioSource audioSource);
		void Dispose();
	}
}
