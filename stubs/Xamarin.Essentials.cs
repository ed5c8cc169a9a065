// Stand-in for Xamarin.Essentials: a device's permission store kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Denied,
        Granted
    }

    public static class MainThread
    {
        /// <summary>
        /// Runs the delegate on the calling thread, unlike Xamarin.Essentials, which marshals it to
        /// the main thread.
        /// </summary>
        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) => funcTask();
    }

    public static class Permissions
    {
        public static HashSet<string> Granted { get; } = new();

        public static bool UserAllows { get; set; }

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePlatformPermission, new()
            => Task.FromResult(new TPermission().RequiredPermissions.All(permission => Granted.Contains(permission.androidPermission)) ? PermissionStatus.Granted : PermissionStatus.Denied);

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePlatformPermission, new()
        {
            // No prompt here: UserAllows alone decides whether the grant happens.
            if (UserAllows)
                Granted.UnionWith(new TPermission().RequiredPermissions.Select(permission => permission.androidPermission));
            return CheckStatusAsync<TPermission>();
        }

        public abstract class BasePlatformPermission
        {
            public abstract (string androidPermission, bool isRuntime)[] RequiredPermissions { get; }
        }

        public class LocationWhenInUse : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime)[] RequiredPermissions => new[] { ("android.permission.ACCESS_FINE_LOCATION", true) };
        }
    }
}
