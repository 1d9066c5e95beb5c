/*
 * Opens a web address in whichever Android app handles a view intent for it, logging any failure
 * instead of throwing.
 */
using Android.Content;
using ExplorerDx.Models;
using ExplorerDx.Services;
using System;
using Androids = Android.Content;
using Forms = ExplorerDx.Droid.Models.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.WebBrowserService))]
namespace ExplorerDx.Droid.Services
{
    public class WebBrowserService : IWebBrowserService
    {
        public void Open(Uri uri, string err)
        {
            try
            {
                // AbsoluteUri gives the full escaped string that Android.Net.Uri.Parse needs.
                Forms.Context.StartActivity(
                        new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.AbsoluteUri)));
            }
            catch (Exception ex)
            {
                err = ex.Message;

                Library.Utility.LogUtility.OutPutError(ex);
            }
        }
    }
}
