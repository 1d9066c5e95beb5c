/*
 * Declares the file-system operations shared by the directory, file, FTP and SMB services:
 * existence, deletion, rename, copy, move, open, hidden check, size and timestamps. Rename, Copy,
 * Move and Open take a ref string err for an error message instead of returning one.
 */
using System;

namespace ExplorerDx.Services
{
	/// <summary>
	/// 共通エクスプローラーサービスのインターフェースクラス
	/// </summary>
	public interface IExplorerService
	{
		bool Exists(string path);

		void Delete(string path);

		void Delete(string path, bool recursive);

		void Rename(string oldPath, string newPath, ref string err);

		void Copy(string oldPath, string newPath, ref string err);

		void Move(string oldPath, string newPath, ref string err);

		void Open(string path, ref string err);

		bool IsHidden(string path);

		long GetSize(string path);

		DateTime GetCreationTime(string path);

		DateTime GetCreationTimeUtc(string path);

		DateTime GetLastWriteTime(string path);

		DateTime GetLastWriteTimeUtc(string path);

		void SetCreationTime(string path, DateTime dt);

		void SetLastWriteTime(string path, DateTime dt);
	}
}
