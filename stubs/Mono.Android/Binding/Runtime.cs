// Stand-in of the Android platform (Mono.Android): the JNI bridge of Android.Runtime and Java.Interop.
// No Java virtual machine runs here: the Java objects of the binding code are kept by JavaObjects (what
// is set on them reads back); every other JNI call returns an empty handle (IntPtr.Zero) or the default
// value of its type, and changes nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime {

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2, DoNotRegister = 16 }

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class AssemblyTargetFrameworkAttribute : Attribute {
		public AssemblyTargetFrameworkAttribute (string frameworkName) { FrameworkName = frameworkName; }
		public string FrameworkName { get; }
		public string FrameworkDisplayName { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	/// <summary>One JNI argument: a primitive value or an object handle.</summary>
	public struct JValue {
		internal readonly long value;
		internal readonly IntPtr handle;
		public JValue (bool value) : this ((long) (value ? 1 : 0)) { }
		public JValue (int value) : this ((long) value) { }
		public JValue (long value) { this.value = value; handle = IntPtr.Zero; }
		public JValue (float value) : this ((long) BitConverter.SingleToInt32Bits (value)) { }
		public JValue (double value) : this (BitConverter.DoubleToInt64Bits (value)) { }
		public JValue (IntPtr value) { this.value = 0; handle = value; }
		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle) { }
		internal IntPtr Handle => handle;
		internal bool Boolean => value != 0;
		internal int Int => (int) value;
		internal long Long => value;
		internal float Float => BitConverter.Int32BitsToSingle ((int) value);
		internal double Double => BitConverter.Int64BitsToDouble (value);
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// The delegate comes back unwrapped, unlike Mono.Android, which wraps it so that
		/// exceptions are caught before they cross into Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>The JNI functions the binding code calls. With no Java here each returns an empty handle or a default value.</summary>
	public static unsafe class JNIEnv {
		/// <summary>
		/// With no class loaded, every class handle is IntPtr.Zero, where Mono.Android returns the
		/// class or throws when Java cannot find it.
		/// </summary>
		public static IntPtr FindClass (string classname) => IntPtr.Zero;
		/// <summary>
		/// The cached handle comes back as it is, so a zero cache stays zero; Mono.Android looks
		/// the class up and stores it into the cache.
		/// </summary>
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;
		/// <summary>
		/// The id depends only on name and signature, with the class ignored, and no lookup ever
		/// fails; Mono.Android asks Java and throws for a method the class lacks.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaObjects.MethodId (name, signature);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetObjectClass (IntPtr jobject) => IntPtr.Zero;
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => false;
		public static string GetClassNameFromInstance (IntPtr jobject) => null;
		/// <summary>
		/// The same handle comes back, where Mono.Android makes a new global reference; the Delete
		/// methods below likewise free nothing.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }

		/// <summary>
		/// Class, constructor id and arguments are all ignored: each overload only makes a fresh
		/// empty JavaObjects entry, where Mono.Android runs the Java constructor.
		/// </summary>
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => JavaObjects.New ();
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => JavaObjects.New ();
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) => JavaObjects.New ();
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) => JavaObjects.New ();
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, JValue* constructorParameters) => JavaObjects.New ();
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => JavaObjects.New ();
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }

		/// <summary>
		/// Only the first argument is passed on to JavaObjects.Call, whereas the JNI call hands
		/// every argument to the Java method.
		/// </summary>
		static JValue? First (JValue* parms) => parms == null ? null : parms [0];
		static JValue? First (JValue[] parms) => parms == null || parms.Length == 0 ? null : parms [0];

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms));
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Handle;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Handle;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Handle;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Boolean;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Boolean;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Boolean;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Int;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Int;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Int;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Long;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Long;
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Long;
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Float;
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Float;
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Float;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Double;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Double;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Double;

		/// <summary>
		/// The class argument is ignored, so a nonvirtual call is the same as the virtual one
		/// above, unlike JNI, which runs that class's own implementation.
		/// </summary>
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms));
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms));
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Handle;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Handle;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Handle;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Boolean;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Boolean;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Boolean;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Int;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Int;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Int;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Long;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Long;
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Long;
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Float;
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Float;
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Float;
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaObjects.Call (jobject, jmethod, null).Double;
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Double;
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaObjects.Call (jobject, jmethod, First (parms)).Double;

		/// <summary>
		/// Static methods do nothing and return zero, false or IntPtr.Zero, where Mono.Android runs
		/// them in Java.
		/// </summary>
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) { }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) => false;
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => false;
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod) => 0;
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod) => 0;
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static double CallStaticDoubleMethod (IntPtr jclass, IntPtr jmethod) => 0;
		public static double CallStaticDoubleMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static double CallStaticDoubleMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;

		/// <summary>
		/// Fields are never read or written here: getters give defaults and setters drop the value,
		/// unlike JNI, which reaches the Java field.
		/// </summary>
		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
		public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) => false;
		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => 0;
		public static float GetFloatField (IntPtr jobject, IntPtr jfieldID) => 0;
		public static double GetDoubleField (IntPtr jobject, IntPtr jfieldID) => 0;
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr value) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, bool value) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, int value) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, long value) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, float value) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, double value) { }

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : JavaObjects.New (text);
		/// <summary>
		/// The ownership argument is ignored and no reference is released, unlike Mono.Android,
		/// which frees a transferred reference after reading the string.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => JavaObjects.Text (value);
		/// <summary>
		/// Arrays never cross: NewArray gives IntPtr.Zero, the copies do nothing and GetArray gives
		/// null, where Mono.Android copies elements to and from Java arrays.
		/// </summary>
		public static IntPtr NewArray<T> (T[] array) => IntPtr.Zero;
		public static void CopyArray<T> (IntPtr src, T[] dest) { }
		public static void CopyArray<T> (T[] src, IntPtr dest) { }
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
	}

	/// <summary>Java collections seen from .NET: an empty handle converts to null and back.</summary>
	public static class JavaList {
		/// <summary>
		/// Every handle, even a nonzero one, gives null here, where Mono.Android wraps the Java
		/// list in a managed list.
		/// </summary>
		public static System.Collections.IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		/// <summary>
		/// Only a list that is already a Java peer yields a handle; Mono.Android copies any other
		/// .NET list into a new Java list rather than giving IntPtr.Zero.
		/// </summary>
		public static IntPtr ToLocalJniHandle (System.Collections.IList items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
	}

	public static class JavaList<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
	}

	public static class JavaCollection {
		public static IntPtr ToLocalJniHandle (ICollection items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
	}

	public static class JavaCollection<T> {
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (ICollection<T> items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
	}

	public static class JavaDictionary<K, V> {
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
	}

	public static class JavaArray<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => (items as IJavaObject)?.Handle ?? IntPtr.Zero;
	}

	public static class CharSequence {
		public static IntPtr ToLocalJniHandle (string value) => JNIEnv.NewString (value);
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value) => value == null ? IntPtr.Zero : value.Handle != IntPtr.Zero ? value.Handle : JNIEnv.NewString (value.ToString ());
		public static IntPtr ToLocalJniHandle (IEnumerable<char> value) => (value as IJavaObject)?.Handle ?? IntPtr.Zero;
	}
}

namespace Java.Interop {
	using Android.Runtime;

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string[] typeParameters) { TypeParameters = typeParameters; }
		public string[] TypeParameters { get; }
	}

	/// <summary>Java class names resolved to managed types through the tables that each binding assembly registers.</summary>
	public static class TypeManager {
		static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			if (packages == null || lookups == null || packages.Length != lookups.Length)
				throw new ArgumentException ("each package needs its lookup");
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
		}

		/// <summary>The managed half of the "javaName:ManagedName" entry for javaType, or null.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			foreach (var entry in mappings)
				if (entry.StartsWith (prefix, StringComparison.Ordinal))
					return entry.Substring (prefix.Length);
			return null;
		}
	}

	public static class JavaObjectExtensions {
		public static T JavaCast<T> (this IJavaObject instance) where T : class, IJavaObject
		{
			if (instance == null || instance is T)
				return (T) instance;
			// Only the managed type is checked, so an object not already of type T throws;
			// Mono.Android checks the Java object and can make a new peer of T for it.
			throw new InvalidCastException ($"Unable to convert instance of type '{instance.GetType ()}' to type '{typeof (T)}'.");
		}
	}

	/// <summary>Java listener events: one implementor object per event source carries the .NET handlers.</summary>
	public static class EventHelper {
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = null;
			if (implementor == null || !TryGet (implementor, out impl)) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (implementor == null || !TryGet (implementor, out TImplementor impl))
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
				impl.Dispose ();
			}
		}

		static bool TryGet<T> (WeakReference reference, out T value) where T : class
		{
			value = reference.Target as T;
			return value != null;
		}
	}
}
