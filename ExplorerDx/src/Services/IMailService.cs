/*
 * Declares launching a mailer with recipients, CC, BCC and an attachment path, returning a bool
 * and an error through a ref argument.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// メール提供サービスのインターフェースクラス
	/// </summary>
	public interface IMailService
	{
		bool StartMailer(string title, string body,
			string[] to, string[] cc, string[] bcc,
			string filePath, ref string err);
	}
}
