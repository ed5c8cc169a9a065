/*
 * Checks and requests the permission Android needs for Bluetooth, choosing by OS version:
 * location-when-in-use below API S and the scan/connect permission from API S onward. Each result
 * pairs the status with the permission type evaluated.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Component.Permission.Abstractions.Bluetooth;
using Xamarin.Essentials;

namespace Component.Permission.Droid.Bluetooth
{
    public class BluetoothPermissionManager: IBluetoothPermissionManager
    {
        public async Task<Tuple<PermissionStatus, Type>> CheckPermissionStatus()
        {
            // Before API S, Bluetooth scanning depends on location permission, so its status is
            // what gets reported.
            if(Build.VERSION.SdkInt < BuildVersionCodes.S)
                return new Tuple<PermissionStatus, Type>(await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>(), typeof(Permissions.LocationWhenInUse));
            
            return new Tuple<PermissionStatus, Type>(await Permissions.CheckStatusAsync<BluetoothPermission>(), typeof(BluetoothPermission));
        }

        public async Task<Tuple<PermissionStatus, Type>> RequestPermission()
        {
	        if(Build.VERSION.SdkInt >= BuildVersionCodes.S)
            {
                var status = await Permissions.CheckStatusAsync<BluetoothPermission>();

                if(status != PermissionStatus.Granted)
                {
                    // Runs the prompt on the main thread, which the user-facing request requires;
                    // the lambda writes back into the outer status.
                    await MainThread.InvokeOnMainThreadAsync(async () => status = await Permissions.RequestAsync<BluetoothPermission>());
                    // The status is re-read after the prompt, so the returned value reflects the
                    // stored grant.
                    status = await Permissions.CheckStatusAsync<BluetoothPermission>();
                }

                return new Tuple<PermissionStatus, Type>(status, typeof(BluetoothPermission));
            }
            else
            {
                // Applies the same check, request and re-check sequence to location-when-in-use on
                // older versions.
                var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

                if(status != PermissionStatus.Granted)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () => status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>());
                    status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                }

                return new Tuple<PermissionStatus, Type>(status, typeof(Permissions.LocationWhenInUse));
            }
        }
    }
}
