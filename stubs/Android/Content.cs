// Stands in for the Android API (the host OS): Android.Content, only what the module calls,
// plus what the host part needs to play the OS (the device's data folder, the broadcasts sent).
using System.Collections.Generic;
using System.IO;
using Android.Content.PM;

namespace Android.Content
{
	public class Context
	{
		public const string ActivityService = "activity";

		/// <summary>The device's data folder, set by the host part: an installed package is a subfolder DATA/&lt;package&gt;.</summary>
		public static string DataFolder { get; set; }

		private readonly string packageName;

		public Context() { }

		private Context(string packageName)
		{
			this.packageName = packageName;
		}

		/// <summary>The broadcasts this context sent, in order, for the host part to read.</summary>
		public List<Intent> SentBroadcasts { get; } = new List<Intent>();

		public PackageManager PackageManager { get { return new PackageManager(); } }

		public Context CreatePackageContext(string packageName, PackageContextFlags flags)
		{
			if (!PackageManager.IsInstalled(packageName))
				throw new PackageManager.NameNotFoundException(packageName);
			return new Context(packageName);
		}

		/// <summary>Reads DATA/&lt;package&gt;/shared_prefs/&lt;name&gt;.xml now; a missing file reads as empty.</summary>
		public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			return new SharedPreferences(Path.Combine(DataFolder, packageName, "shared_prefs", name + ".xml"));
		}

		public object GetSystemService(string name)
		{
			return name == ActivityService ? new Android.App.ActivityManager() : null;
		}

		public void SendBroadcast(Intent intent)
		{
			SentBroadcasts.Add(intent);
		}
	}

	public class Intent
	{
		private readonly Dictionary<string, int> extras = new Dictionary<string, int>();

		public string Action { get; private set; }

		public ComponentName Component { get; private set; }

		public Intent SetAction(string action)
		{
			Action = action;
			return this;
		}

		public Intent PutExtra(string name, int value)
		{
			extras[name] = value;
			return this;
		}

		public int GetIntExtra(string name, int defaultValue)
		{
			int value;
			return extras.TryGetValue(name, out value) ? value : defaultValue;
		}

		public Intent SetClassName(string packageName, string className)
		{
			Component = new ComponentName(packageName, className);
			return this;
		}

		/// <summary>No task stack here for the flags to act on.</summary>
		public Intent SetFlags(ActivityFlags flags)
		{
			return this;
		}
	}

	public class ComponentName
	{
		public ComponentName(string packageName, string className)
		{
			PackageName = packageName;
			ClassName = className;
		}

		public string PackageName { get; }

		public string ClassName { get; }
	}

	public enum PackageContextFlags { IgnoreSecurity = 2 }

	public enum FileCreationMode { WorldReadable = 1 }

	public enum ActivityFlags { None = 0 }
}

namespace Android.Content.PM
{
	public class PackageManager
	{
		public class NameNotFoundException : System.Exception
		{
			public NameNotFoundException(string name) : base(name) { }
		}

		internal static bool IsInstalled(string packageName)
		{
			return Directory.Exists(Path.Combine(Context.DataFolder, packageName));
		}

		/// <summary>An intent that starts an installed package; null for a package that is not installed.</summary>
		public Intent GetLaunchIntentForPackage(string packageName)
		{
			return IsInstalled(packageName) ? new Intent().SetAction("android.intent.action.MAIN") : null;
		}
	}
}

namespace Android.Content.Res
{
	public enum Orientation { }
}
