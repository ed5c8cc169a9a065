/*
 * Declares a platform permission for Android that requests the runtime Bluetooth scan and connect
 * permissions together.
 */
using Xamarin.Essentials;

namespace Component.Permission.Droid.Bluetooth
{
    public class BluetoothPermission : Permissions.BasePlatformPermission
    {
        /// <summary>
        /// Both entries are flagged as runtime, so the user is prompted for them.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new System.Collections.Generic.List<(string androidPermission, bool isRuntime)>
        {
            ("android.permission.BLUETOOTH_SCAN", true),
            ("android.permission.BLUETOOTH_CONNECT", true)
        }.ToArray();
    }
}
