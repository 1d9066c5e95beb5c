/*
 * List view that raises DataSourceChanged each time a source is assigned through its own
 * ItemsSource property, and keeps a check box visibility flag for its rows. Setting that flag
 * clears the IsDeleting mark on every row of a file or host collection and writes each row back,
 * so the list is told to redraw it. Both constructors run Initialize, which sets the separator
 * colour to the app's main colour.
 */
using ExplorerDx.Library;
using ExplorerDx.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace ExplorerDx.Controls
{
    public class EDListView : SharedLibrary.Controls.BaseListView
    {
        public ListViewCachingStrategy CachingStrategy { get; }

        public event EventHandler DataSourceChanged;

        public EDListView()
        {
            Initialize();
        }

        /// <summary>
        /// GetStrategy returns its argument unchanged, so the strategy reaches the base constructor
        /// as given and is also kept in CachingStrategy. The parameterless constructor leaves that
        /// property at the enum's default.
        /// </summary>
        public EDListView(ListViewCachingStrategy strategy) : base(GetStrategy(ref strategy))
        {
            CachingStrategy = strategy;

            Initialize();
        }

        private static ListViewCachingStrategy GetStrategy(ref ListViewCachingStrategy strategy)
        {
            return strategy;
        }

        private void Initialize()
        {
            _checkBoxShowing = false;

            //ListViewのセパレーターの色を変更
            this.SeparatorColor = ExplorerDx.Models.Common.MainColor;

            // This subscription gives the event a handler from the start, so the Invoke call in
            // the ItemsSource setter does not meet a null delegate unless the handler is later
            // removed.
            this.DataSourceChanged += OnDataSourceChanged;
        }

        /// <summary>
        /// ItemSource
        /// </summary>
        public virtual IEnumerable ItemsSource
        {
            get
            {
                return base.ItemsSource;
            }
            set
            {
                base.ItemsSource = value;
                DataSourceChanged.Invoke(null, new EventArgs());
            }
        }

        public void OnDataSourceChanged(object sender, EventArgs e)
        {
        }

        private bool _checkBoxShowing { get; set; }

        /// <summary>
        /// ファイル/フォルダ一覧の左端にチェックボックスの表示/非表示変数
        /// </summary>
        public bool IsCheckBoxShowing
        {
            get
            {
                // With no source, the getter reports false whatever value was last stored.
                if (ItemsSource == null)
                {
                    return false;
                }

                //表示状態を返す
                return _checkBoxShowing;
            }
            set
            {

                try
                {
                    //表示状態を格納
                    _checkBoxShowing = value;

                    //データソースがnullの時はなにもしない
                    if (ItemsSource == null)
                    {
                        return;
                    }

                    // Rows are cleared whether the new value is true or false. Sources other than
                    // file or host collections only get the flag stored.
                    if (ItemsSource != null)
                    {
                        //ファイル一覧
                        if (ItemsSource is ObservableCollection<ViewModels.FileInfo>)
                        {
                            ObservableCollection<ViewModels.FileInfo> dispInfoItemSourceArray = (ObservableCollection<ViewModels.FileInfo>)ItemsSource;

                            for (int i = 0; i <= dispInfoItemSourceArray.Count - 1; i++)
                            {
                                if (dispInfoItemSourceArray[i] != null)
                                {
                                    //選択状態のクリア
                                    ViewModels.FileInfo info = dispInfoItemSourceArray[i];
                                    info.IsDeleting = false;
                                    // Writing the item back at its own index makes the
                                    // ObservableCollection raise a Replace change, which prompts
                                    // the list to refresh that row.
                                    dispInfoItemSourceArray[i] = info;
                                }
                            }
                        }
                        //ホスト接続先一覧
                        else if (ItemsSource is ObservableCollection<ViewModels.HostInfo>)
                        {
                            ObservableCollection<ViewModels.HostInfo> dispInfoItemSourceArray = (ObservableCollection<ViewModels.HostInfo>)ItemsSource;

                            for (int i = 0; i <= dispInfoItemSourceArray.Count - 1; i++)
                            {
                                if (dispInfoItemSourceArray[i] != null)
                                {
                                    //選択状態のクリア
                                    ViewModels.HostInfo info = dispInfoItemSourceArray[i];
                                    info.IsDeleting = false;
                                    dispInfoItemSourceArray[i] = info;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Library.Utility.LogUtility.OutPutError("BaseListView.IsCheckBoxShowing:" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace);

                }
            }
        }
    }
}
