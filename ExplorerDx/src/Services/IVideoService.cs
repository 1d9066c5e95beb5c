namespace ExplorerDx.Services
{
	/// <summary>
	/// Video系サービスのインターフェースクラス
	/// </summary>
	public interface IVideoService
	{
		/// <summary>
		/// Plays the video at the given local file path.
		/// </summary>
		void Play(string filePath);
	}
}
