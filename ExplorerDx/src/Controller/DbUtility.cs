/*
 * Wraps one SQLite connection that every DbUtility instance shares through a static field. It
 * creates and drops the QrScanInfo table, starts transactions by polling, commits, rolls back, and
 * reads, saves and deletes QrScanInfo rows. The first parameterless or bool constructor opens the
 * connection from the platform ISQLService and creates the table, and later instances reuse it
 * until CloseConnection clears it. The SQLiteConnection constructor replaces the connection for
 * all instances. Save and insert failures roll back any open transaction, so callers that group
 * writes call BeginTran first and Commit after.
 */
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using ExplorerDx.ViewModels;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;


namespace ExplorerDx.Controller
{
    public class DbUtility
    {
        private readonly static object _locker = new object();
        /// <summary>
        /// Static, so a connection opened, replaced or closed through one instance is the one every
        /// other instance uses.
        /// </summary>
        private static SQLiteConnection _con;

        public bool IsInTransaction
        {
            get
            {
                // Needs an open connection: after CloseConnection the field is null until a new
                // instance reopens it.
                return _con.IsInTransaction;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DbUtility()
        {
            SetConnection(false);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DbUtility(bool isAsync)
        {
            SetConnection(isAsync);
        }

        public DbUtility(SQLiteConnection con)
        {
            _con = con;
        }

        /// <summary>
        /// テーブル削除
        /// </summary>
        public void DropTable()
        {
            _con.DropTable<QrScanInfo>();
        }

        /// <summary>
        /// テーブル作成
        /// </summary>
        public void CreateTable()
        {
            _con.CreateTable<QrScanInfo>();
        }

        /// <summary>
        /// DB接続
        /// </summary>
        private void SetConnection(bool isAsync)
        {
            if (_con == null)
            {
                _con = DependencyService.Get<ISQLService>().GetConnection();
                // A call on a locked database waits up to five seconds before it fails with a busy
                // error.
                _con.BusyTimeout = new TimeSpan(0, 0, 5);
                // Runs only when a new connection is opened, so the table exists before any query.
                CreateTable();
            }
        }

        /// <summary>
        /// DB切断
        /// </summary>
        public void CloseConnection()
        {
            if (_con != null)
            {
                _con.Close();
                // Clearing the field lets the next parameterless or bool constructor open a fresh
                // connection and create the table again.
                _con = null;
            }
        }

        /// <summary>
        /// トランザクション開始
        /// </summary>
        /// <param name="waitSecond">待機時間(秒)</param>
        public bool BeginTran(int waitSecond = 5)
        {
            int CurentSec = 0;
            // Polls every 100 ms and counts the polls, so the limit is waitSecond * 10 polls. With
            // the default of 5 it gives up after 50 polls, about five seconds, and returns false
            // without starting a transaction.
            while (_con.IsInTransaction)
            {
                System.Threading.Tasks.Task.Delay(100).Wait();
                CurentSec += 1;

                if (CurentSec >= waitSecond * 10) return false;
            }

            _con.BeginTransaction();
            return true;
        }

        /// <summary>
        /// ロールバック
        /// </summary>
        public void RollBack()
        {
            if (this.IsInTransaction)
            {
                _con.Rollback();
            }
        }

        /// <summary>
        /// コミット
        /// </summary>
        public void Commit()
        {
            if (this.IsInTransaction)
            {
                _con.Commit();
            }
        }

        /// <summary>
        /// QrScanInfoリスト取得
        /// </summary>
        public IEnumerable<QrScanInfo> GetQrScanInfoList()
        {
            // Rows flagged IsDeleted are left out, and the query runs only when the result is
            // enumerated.
            return _con.Table<QrScanInfo>().Where(r => r.IsDeleted == false);
        }
        /// <summary>
        /// QrScanInfo取得
        /// </summary>
        public QrScanInfo GetQrScanInfo(int id)
        {
            return _con.Table<QrScanInfo>().Where(r => r.Id == id && r.IsDeleted == false).SingleOrDefault();
        }

        /// <summary>
        /// QrScanInfo更新
        /// </summary>
        public int UpdateQrScanInfo(QrScanInfo qInfo)
        {
            int result = 0;
            try
            {
                // An Id of 0 marks a row that is not yet stored, so it is inserted; any other Id
                // updates the existing row. Returns the affected row count, or 0 after a logged
                // failure.
                if(qInfo.Id != 0)
                {
                    result = _con.Update(qInfo);
                }
                else
                {
                    result = _con.Insert(qInfo);
                }
            }
            catch (Exception ex)
            {
                RollBack();
                LogUtility.OutPutError(ex);
            }
            return result;
        }

        /// <summary>
        /// QrScanInfo登録
        /// </summary>
        public int InsertQrScanInfo(QrScanInfo qInfo)
        {
            int result = 0;
            try
            {
                result = _con.Insert(qInfo);
            }
            catch (Exception ex)
            {
                RollBack();
                LogUtility.OutPutError(ex);
            }
            return result;
        }

        /// <summary>
        /// QrScanInfo削除
        /// </summary>
        public int DeleteQrScanInfo(QrScanInfo qInfo)
        {
            try
            {
                if (qInfo == null) return 0;

                int result = 0;
                // Only stored rows (Id not 0) are removed, and the row is taken out of the table
                // outright rather than flagged IsDeleted.
                if (qInfo.Id != 0)
                {
                    //物理削除
                    result = _con.Delete(qInfo);
                }
                return result;
            }
            catch (Exception ex)
            {
                LogUtility.OutPutError(ex);
                return 0;
            }
        }

        /// <summary>
        /// QrScanInfo削除
        /// </summary>
        public int DeleteQrScanInfo(int id)
        {
            // The lookup skips rows flagged IsDeleted, so for those or for an unknown id it gets
            // null and 0 is returned.
            QrScanInfo qInfo = GetQrScanInfo(id);
            return DeleteQrScanInfo(qInfo);
        }
    }
}
