/*
 * Hands out SQLite connections to one database file in the app's personal folder, and can delete
 * that file. The path is built once and kept in a static field, so every instance and call uses
 * the same file.
 */
using Android.App;
using ExplorerDx.Models;
using ExplorerDx.Services;
using SQLite;
using System;
using System.IO;

using Envrionment = System.Environment;
using Context = Android.App.Application;
using ExplorerDx.Droid.Models;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.SQLService))]
namespace ExplorerDx.Droid.Services
{
    public class SQLService : ISQLService
    {
        private static string _dataBasePath;

        public SQLiteConnection GetConnection()
        {
            SQLiteOpenFlags flags;
            flags = SQLiteOpenFlags.ReadWrite |
                    SQLiteOpenFlags.Create |
                    SQLiteOpenFlags.FullMutex;

            // Each call opens a new connection. FullMutex serializes use across threads, and true
            // makes sqlite-net store DateTime values as ticks.
            return new SQLiteConnection(GetDataBasePath(), flags, true);
        }

        public bool DropDataBase()
        {
            string dbPath = GetDataBasePath();
            // Returns false when Android found no database to delete at that path.
            return Models.Forms.Context.ApplicationContext.DeleteDatabase(dbPath);
        }

        #region Privates

        private static string GetDataBasePath()
        {
            if (string.IsNullOrEmpty(_dataBasePath))
            {
                _dataBasePath = System.IO.Path.Combine(
                            Envrionment.GetFolderPath(Envrionment.SpecialFolder.Personal),
                            ExplorerDx.Models.Common.DatabaseName);
            }

            return _dataBasePath;
        }

        #endregion
    }
}
