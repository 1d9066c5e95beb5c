/*
 * Maps each scanned QR value and its scan time to a SQLite row.
 */
using System;
using SQLite;

namespace ExplorerDx.ViewModels
{
	/// <summary>
	/// Qrテーブルの実体テーブル
	/// </summary>
	public class QrScanInfo : BaseInfo
	{
		/// <summary>
		/// SQLite assigns this on insert.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		[Indexed]
		public string ScanData { get; set; }

		[Indexed]
		public DateTimeOffset ScanDate { get; set; }
	}
}
