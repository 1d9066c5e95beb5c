/*
 * Declares requests for all permissions and for all-files access, a scoped-storage denial flag,
 * and checks for location, phone, contacts, calendar, camera and photo library access.
 */
namespace ExplorerDx.Services
{
	/// <summary>
	/// 権限系サービスのインターフェースクラス
	/// </summary>
	public interface IPermissionService
	{
		void RequestAllPermission();

		void RequestAllFilesAccessPermission();

		bool IsDeniedScopedStorage { get; }

		bool AllowedLocationPermission();

		bool AllowedPhonePermission();

		bool AllowedReadContactPermission();

		bool AllowedReadCalendarsPermission();

		bool AllowedCameraPermission();

		bool AllowedReadPhotoLibraryPermission();
	}
}
