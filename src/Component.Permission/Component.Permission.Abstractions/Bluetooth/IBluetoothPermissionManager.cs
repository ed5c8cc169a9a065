/*
 * Checks or requests a permission, each call returning its status paired with the permission type
 * involved.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Component.Permission.Abstractions.Bluetooth
{
    public interface IBluetoothPermissionManager
    {
        Task<Tuple<PermissionStatus, Type>> CheckPermissionStatus();

        Task<Tuple<PermissionStatus, Type>> RequestPermission();
    }
}
