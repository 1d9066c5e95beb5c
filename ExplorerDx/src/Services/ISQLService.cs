using SQLite;

namespace ExplorerDx.Services
{
	/// <summary>
	/// SQLiteのインターフェースクラス
	/// </summary>
	public interface ISQLService
	{
		/// <summary>
		/// 接続
		/// </summary>
		/// <returns>接続情報</returns>
		SQLiteConnection GetConnection();

		/// <summary>
		/// データベース削除
		/// </summary>
		bool DropDataBase();
	}
}
