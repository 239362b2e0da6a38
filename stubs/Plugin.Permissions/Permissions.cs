// Stand-in of Plugin.Permissions: a permission group is checked against the Android permissions it
// stands for, and a request goes to the current activity (Activity.RequestPermissions); the answer comes
// back through OnRequestPermissionsResult, which the activity hands to PermissionsImplementation.Current.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.CurrentActivity;
using Plugin.Permissions.Abstractions;
using AndroidPermission = Android.Content.PM.Permission;

namespace Plugin.Permissions.Abstractions {
	/// <summary>Permission groups; the numbers are the plugin's.</summary>
	public enum Permission { Unknown = 0, Location = 4, Storage = 11 }

	public enum PermissionStatus { Denied = 0, Disabled = 1, Granted = 2, Restricted = 3, Unknown = 4 }

	public interface IPermissions {
		Task<PermissionStatus> CheckPermissionStatusAsync<T> () where T : BasePermission, new();
		Task<PermissionStatus> RequestPermissionAsync<T> () where T : BasePermission, new();
		Task<bool> ShouldShowRequestPermissionRationaleAsync (Permission permission);
	}
}

namespace Plugin.Permissions {
	public abstract class BasePermission {
		protected BasePermission (Permission permission) { Permission = permission; }
		public Permission Permission { get; }
		public Task<PermissionStatus> CheckPermissionStatusAsync () => PermissionsImplementation.Current.CheckPermissionStatusAsync (Permission);
		public Task<PermissionStatus> RequestPermissionAsync () => PermissionsImplementation.Current.RequestPermissionAsync (Permission);
	}

	public class LocationPermission : BasePermission {
		public LocationPermission () : base (Permission.Location) { }
	}

	public class StoragePermission : BasePermission {
		public StoragePermission () : base (Permission.Storage) { }
	}

	public static class CrossPermissions {
		public static IPermissions Current => PermissionsImplementation.Current;
	}

	public class PermissionsImplementation : IPermissions {
		static readonly Dictionary<Permission, string[]> names = new Dictionary<Permission, string[]> {
			[Permission.Location] = new [] { "android.permission.ACCESS_COARSE_LOCATION", "android.permission.ACCESS_FINE_LOCATION" },
			[Permission.Storage] = new [] { "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE" },
		};

		readonly Dictionary<int, TaskCompletionSource<PermissionStatus>> pending = new Dictionary<int, TaskCompletionSource<PermissionStatus>> ();
		/// <summary>
		/// The plugin's Android code sends every request with the one request code 25. This stub
		/// counts up from 25 instead, so requests that overlap each get their own entry in pending
		/// and their own answer.
		/// </summary>
		int nextRequestCode = 25;

		public static PermissionsImplementation Current { get; } = new PermissionsImplementation ();

		public Task<PermissionStatus> CheckPermissionStatusAsync<T> () where T : BasePermission, new() => new T ().CheckPermissionStatusAsync ();

		public Task<PermissionStatus> RequestPermissionAsync<T> () where T : BasePermission, new() => new T ().RequestPermissionAsync ();

		public Task<bool> ShouldShowRequestPermissionRationaleAsync (Permission permission)
		{
			var activity = CrossCurrentActivity.Current.Activity;
			return Task.FromResult (activity != null && Names (permission).Any (activity.ShouldShowRequestPermissionRationale));
		}

		static string[] Names (Permission permission) => names.TryGetValue (permission, out var list) ? list : Array.Empty<string> ();

		internal Task<PermissionStatus> CheckPermissionStatusAsync (Permission permission)
		{
			var context = CrossCurrentActivity.Current.Activity ?? Android.App.Application.Context;
			var list = Names (permission);
			if (list.Length == 0)
				return Task.FromResult (PermissionStatus.Unknown);
			var states = list.Select (context.CheckSelfPermission).ToList ();
			return Task.FromResult (states.All (state => state == AndroidPermission.Granted) ? PermissionStatus.Granted : PermissionStatus.Denied);
		}

		internal async Task<PermissionStatus> RequestPermissionAsync (Permission permission)
		{
			if (await CheckPermissionStatusAsync (permission) == PermissionStatus.Granted)
				return PermissionStatus.Granted;
			var activity = CrossCurrentActivity.Current.Activity;
			if (activity == null)
				return PermissionStatus.Unknown;
			var answer = new TaskCompletionSource<PermissionStatus> (TaskCreationOptions.RunContinuationsAsynchronously);
			int code;
			lock (pending) {
				code = nextRequestCode++;
				pending [code] = answer;
			}
			activity.RequestPermissions (Names (permission), code);
			return await answer.Task;
		}

		/// <summary>The activity's answer to a request: granted when every permission of the group was.</summary>
		public void OnRequestPermissionsResult (int requestCode, string[] permissions, AndroidPermission[] grantResults)
		{
			TaskCompletionSource<PermissionStatus> answer;
			lock (pending) {
				if (!pending.Remove (requestCode, out answer))
					return;
			}
			answer.TrySetResult (grantResults.Length > 0 && grantResults.All (r => r == AndroidPermission.Granted) ? PermissionStatus.Granted : PermissionStatus.Denied);
		}
	}
}
