/*
 * Declares device queries and controls: OS and model details, notch style, CPU type, vibration,
 * screen brightness, sleep control, battery level, status and temperature, battery-optimization
 * and doze handling, a background service, and storage sizes and paths.
 */
using static ExplorerDx.Models.EnumeratedType;

namespace ExplorerDx.Services
{
	/// <summary>
	/// デバイス系サービスのインターフェースクラス
	/// </summary>
	public interface IDeviceService
	{
		bool IsUpperVersion(int major, int minor);

		int GetOsVersion();

		string GetDeviceVersion();

		string GetManufacturerName();

		string GetModelName();

		string GetModelNumber();

		bool HasNotchStyle { get; }

		string GetCpuType();

		void PlayVibrate();

		void SetScreenBrightness(float value);

		float GetScreenBrightness();

		void DisableSleep();

		void EnableSleep();

		int GetBatteryLevel();

		BatteryStatus BatteryStatus { get; }

		float GetTemperature();

		bool IsIgnoringBatteryOptimizations();

		void SetDozeWhiteList();

		void StartBackgroundService();

		long GetAvailableStorageSize();

		long GetTotalStorageSize();

		string GetExternalStoragePath();

		string GetInternalStoragePath();
	}
}
