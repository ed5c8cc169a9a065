/*
 * Registers the Droid Bluetooth manager through its initializer and resolves it from a
 * BasicLocator, then expects the check to return Denied. It then expects a request to report
 * BluetoothPermission granted on S, or LocationWhenInUse still denied on R when the user refuses.
 */
#:package xunit.v3@4.0.3
#:project ../src/Component.Permission/Component.Permission.Droid
using System;
using System.Threading.Tasks;
using Android.OS;
using Component.Permission.Abstractions.Bluetooth;
using Component.Permission.Droid.Bluetooth;
using WSA.Foundation.Locator.Basic;
using Xamarin.Essentials;
using Xunit;

namespace Component.Permission.Tests
{
    public class BluetoothPermissionManagerTests
    {
        [Theory]
        [InlineData(BuildVersionCodes.S, true, typeof(BluetoothPermission), PermissionStatus.Granted)]
        [InlineData(BuildVersionCodes.R, false, typeof(Permissions.LocationWhenInUse), PermissionStatus.Denied)]
        public async Task ChecksThenRequestsThePermissionOfTheApiLevel(BuildVersionCodes sdkInt, bool userAllows, Type permission, PermissionStatus requested)
        {
            Build.VERSION.SdkInt = sdkInt;
            Permissions.UserAllows = userAllows;
            // Granted and UserAllows are static, so any grants left by the previous case must be
            // cleared first.
            Permissions.Granted.Clear();
            // Even with this entry present, both cases expect the first check to say Denied.
            Permissions.Granted.Add("android.permission.BLUETOOTH_SCAN");
            var locator = new BasicLocator();
            BluetoothPermissionInitializer.Init(locator, locator);
            var manager = locator.Resolve<IBluetoothPermissionManager>();

            Assert.Equal(Tuple.Create(PermissionStatus.Denied, permission), await manager.CheckPermissionStatus());
            Assert.Equal(Tuple.Create(requested, permission), await manager.RequestPermission());
        }
    }
}
