using System;
using static ExplorerDx.Models.Common;
using ExplorerDx.Library.Utility;

namespace ExplorerDx.ViewModels
{
	public class FileInfo : ListInfo
	{
		/// <summary>
		/// Only set through the constructors; ImageUrl has no setter.
		/// </summary>
		private string _url;
		private string _createDate;
		private string _updateDate;

		/// <summary>
		/// Gets or sets the path.
		/// </summary>
		/// <value>The path.</value>
		public string Path { get; set; }

		/// <summary>
		/// Gets the file name.
		/// </summary>
		/// <value>The name of the file.</value>
		public string FileName { get; set; }

		/// <summary>
		/// Gets the expand.
		/// </summary>
		/// <value>The expand.</value>
		public bool Expand { get; set; }

		/// <summary>
		/// ファイルかどうか.
		/// </summary>
		public bool IsFile { get; set; }

		/// <summary>
		/// 非表示かどうか.
		/// </summary>
		public bool IsHidden { get; set; }

		/// <summary>
		/// ファイルサイズ.
		/// </summary>
		/// <value>The size of the file.</value>
		public decimal FileSize { get; set; }

		/// <summary>
		/// タイプ
		/// </summary>
		public FileSystemType Type { get; set; }

		/// <summary>
		/// URL
		/// </summary>
		public string ImageUrl => _url;

		/// <summary>
		/// 作成日
		/// </summary>
		public string CreateDateString => _createDate;

		/// <summary>
		/// 更新日
		/// </summary>
		public string UpdateDateString => _updateDate;

		/// <summary>
		/// Stores the formatted text, not the DateTime, so the display string is fixed at the
		/// format current when this is called.
		/// </summary>
		public void CreateDate(DateTime cdt)
		{
			_createDate = cdt.ToString(DateFormat());
		}

		public void UpdateDate(DateTime udt)
		{
			_updateDate = udt.ToString(DateFormat());
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ExplorerDx.ViewModels.FileInfo"/> class.
		/// </summary>
		public FileInfo(FileSystemType type, string url, string path, string name, bool isFile, decimal size)
			: base()
		{
			Initialize(type, url, path, name, isFile, size);
		}

		/// <summary>
		/// Dates are formatted after Initialize; the shorter constructor leaves both date strings
		/// null.
		/// </summary>
		public FileInfo(FileSystemType type, string url, string path, string name, bool isFile, decimal size, DateTime createDt, DateTime updateDt)
			: base()
		{
			Initialize(type, url, path, name, isFile, size);
			CreateDate(createDt);
			UpdateDate(updateDt);
		}

		/// <summary>
		/// Initialize the specified type, url, path, name, isFile and size.
		/// </summary>
		private void Initialize(FileSystemType type, string url, string path, string name, bool isFile, decimal size)
		{
			// Any exception here is logged and swallowed, so a half-initialized instance can still
			// be returned.
			try
			{
				Type = type;
				_url = url;
				Path = path;
				FileName = name;
				Expand = false;
				IsFile = isFile;
				IsHidden = false;
				FileSize = size;
				IsDeleting = false;
			}
			catch (Exception ex)
			{
				LogUtility.OutPutError($"{nameof(FileInfo)}.{nameof(Initialize)}:{Environment.NewLine}{ex.Message}{Environment.NewLine}{ex.StackTrace}");
			}
		}
	}
}
