/*
 * Reads the app's identity from the Android package manager: package name, version name and code,
 * and a URL scheme built from the package name. It also returns a fixed toolkit version string and
 * the device's supported ABIs. Each package lookup reads the package info of the context held by
 * Forms.Context.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using ExplorerDx.Droid.Models;
using ExplorerDx.Models;
using ExplorerDx.Services;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.AssemblyService))]
namespace ExplorerDx.Droid.Services
{
    public class AssemblyService : IAssemblyService
    {
        public System.Reflection.Assembly GetExecutingAssembly()
        {
            return System.Reflection.Assembly.GetExecutingAssembly();
        }
        public string GetPackageName()
        {
            var context = Forms.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).PackageName;
        }
        public string GetUrlSheme()
        {
            // Keeps only the text after the last dot, in lower case; for example
            // "com.CynoNia.ExplorerDx" gives "explorerdx".
            var packageName = GetPackageName();
            //com.CynoNia.ExplorerDx → explorerdx
            var pos = packageName.LastIndexOf(".");
            // With no dot in the name, the whole name is kept and only lowercased.
            if (pos >= 0)
            {
                packageName = packageName.Substring(pos + 1);
            }
            return packageName.ToLower();
        }
        public string GetVersionName()
        {
            var context = Forms.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }
        public int GetVersionCode()
        {
            var context = Forms.Context;
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode;
        }
        public string GetXamarinVersion()
        {
            const string xamVersion = "17.3.0.308";
            return xamVersion;
        }
        /// <summary>
        /// When Common.AndroidVersionCode is above 4, this returns the ABIs the device lists, in
        /// the platform's order. Otherwise it returns an empty list rather than null.
        /// </summary>
        public List<string> GetSupportedArchitectures()
        {
            if (Common.AndroidVersionCode > 4)
            {
                return Build.SupportedAbis.ToList();
            }
            return new List<string>();
        }
    }
}
