/*
 * Opens a mail composer through a send intent filled with recipients, subject, body and at most
 * one attachment, started as a new task from Forms.Context. On an error the message is returned
 * through err and logged, and the method returns false. Otherwise err is empty and it returns
 * true.
 */
using Android.Content;
using Android.OS;
using AndroidX.Core.Content;
using ExplorerDx.Droid.Models;
using ExplorerDx.Library.Utility;
using ExplorerDx.Services;
using URI = Android.Net.Uri;
using File = Java.IO.File;
using Exception = System.Exception;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.MailService))]
namespace ExplorerDx.Droid.Services;

/// <summary>
/// メーラー関連の機能を提供するクラス。
/// </summary>
public class MailService : IMailService
{
    /// <summary>
    /// メールの作成。
    /// </summary>
    /// <param name="title">件名。</param>
    /// <param name="body">本文。</param>
    /// <param name="to">宛先。</param>
    /// <param name="cc">Cc。</param>
    /// <param name="bcc">Bcc。</param>
    /// <param name="filePath">添付ファイルのパス。</param>
    /// <param name="err">エラーの格納用。</param>
    /// <returns>true : 成功、false : 失敗</returns>
    public bool StartMailer(string title, string body, string[] to, string[] cc, string[] bcc, string filePath, ref string err)
    {
        try
        {
            err = string.Empty;

            var email = new Intent();
            email.SetAction(Intent.ActionSend);
            email.AddFlags(ActivityFlags.NewTask);
            // Recipient, Cc and Bcc extras are added only for arrays that are non-null and
            // non-empty.
            if (to != null && to.Length > 0) email.PutExtra(Intent.ExtraEmail, to);
            email.SetData(URI.Parse("mailto:" + to));
            if (cc != null && cc.Length > 0) email.PutExtra(Intent.ExtraCc, cc);
            if (bcc != null && bcc.Length > 0) email.PutExtra(Intent.ExtraBcc, bcc);
            email.PutExtra(Intent.ExtraSubject, title);
            email.PutExtra(Intent.ExtraText, body);

            #region 添付ファイルは複数指定不可

            // Both branches set the rfc822 type, and only a non-empty filePath adds an attachment
            // stream.
            if (string.IsNullOrEmpty(filePath))
            {
                email.SetType("message/rfc822");
            }
            else
            {
                email.SetType("message/rfc822");

                var file = new File(filePath);
                URI uri = null;
                // Below API 24 a plain file URI is attached. From API 24 on, the URI comes from
                // the FileProvider whose authority is the package name plus .fileprovider, and a
                // failure there ends in false.
                if ((int)Build.VERSION.SdkInt < 24)
                {
                    uri = URI.FromFile(file);
                }
                else
                {
                    uri = FileProvider.GetUriForFile(Forms.Context, Forms.Context.PackageName + ".fileprovider", file);
                }

                email.PutExtra(Intent.ExtraStream, uri);
            }

            Forms.Context.StartActivity(email);

            #endregion
        }
        catch (Exception ex)
        {
            err = ex.Message;
            LogUtility.OutPutError(ex);
            return false;
        }

        return true;
    }
}
