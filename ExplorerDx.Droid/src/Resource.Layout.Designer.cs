#pragma warning disable 1591

namespace ExplorerDx.Droid
{
	public partial class Resource
	{
		public partial class Layout
		{
			// aapt resource value: 0x7f030000
			public const int toolbar = 2130903040;

			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout()
			{
			}
		}

		public partial class Raw
		{
			private Raw()
			{
			}
		}
	}
}
#pragma warning restore 1591
