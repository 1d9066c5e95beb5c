namespace Zalsario.AdMob.Forms.Android
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "13.2.0.93")]
	public partial class Resource
	{
		public partial class Style
		{
			private Style ()
			{
			}
		}
	}
}
