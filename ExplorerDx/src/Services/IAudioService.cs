/*
 * Declares audio playback of a file path, with stop, pause and a playing flag.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// 音声サービスのインターフェースクラス
	/// </summary>
	public interface IAudioService
	{
		void Play(string filePath);

		bool IsPlaying
		{
			get;
		}

		void Stop();

		void Pause();
	}
}
