/*
 * Registers the Android Bluetooth permission manager as the service collection's implementation of
 * the abstract Bluetooth permission manager interface.
 */
using Component.Permission.Abstractions.Bluetooth;
using WSA.Foundation.Locator.Basic;

namespace Component.Permission.Droid.Bluetooth
{
	public static class BluetoothPermissionInitializer
	{
		public static void Init(IBasicServiceCollection collection, IBasicLocator locator)
		{
		    collection.Register<IBluetoothPermissionManager, BluetoothPermissionManager>();
		}
	}
}
