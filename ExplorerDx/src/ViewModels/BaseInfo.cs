/*
 * Base model for table rows that carries shared bookkeeping fields: an indexed soft-delete flag
 * plus created and updated timestamps that the constructor fills in.
 */
using System;
using System.Diagnostics;
using SQLite;

namespace ExplorerDx.ViewModels
{
    /// <summary>
    /// 全テーブル共通項目のモデルクラス
    /// </summary>
    [DebuggerStepThrough]
    public class BaseInfo
    {
        #region プロジェクト 管理項目の定義

        /// <summary>削除済み</summary>
        [Indexed]
        public bool IsDeleted { get; set; }

        /// <summary>登録日</summary>
        public DateTimeOffset Created { get; set; }

        /// <summary>更新日</summary>
        public DateTimeOffset Updated { get; set; }

        /// <summary>
        /// コンストラクタ
        /// 管理項目を初期化する。
        /// </summary>
        public BaseInfo()
        {
            this.IsDeleted = false;
            // DateTime.Now converts implicitly to DateTimeOffset using the local time zone offset,
            // so both stamps record local time.
            this.Created = DateTime.Now;
            this.Updated = DateTime.Now;
        }
        #endregion プロジェクト 管理項目の定義
    }
}
