namespace ExplorerDx.ViewModels
{
	/// <summary>
	/// Base for list rows that can show a delete mode.
	/// </summary>
	public class ListInfo
	{
		/// <summary>
		/// リスト表示上で、削除モードかどうか.
		/// </summary>
		/// <value><c>true</c> if this instance is deleting; otherwise, <c>false</c>.</value>
		public bool IsDeleting { get; set; }

		public ListInfo()
		{
			IsDeleting = false;
		}
	}
}
