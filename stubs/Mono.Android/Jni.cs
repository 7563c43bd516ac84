// Stand-in for the Android runtime (Mono.Android): its JNI core. It starts a real JVM inside
// this process (the JDK's lib/server/libjvm.so) and calls the JNI function table for real;
// the table indices are those of the JDK's include/jni.h.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime {
	static unsafe class Jni {
		static IntPtr vm;
		[ThreadStatic] static IntPtr env;
		static readonly object gate = new object ();

		struct VMOption { public IntPtr OptionString, ExtraInfo; }

		struct VMInitArgs { public int Version, NOptions; public VMOption* Options; public byte IgnoreUnrecognized; }

		// The function table of this thread's JNIEnv; the JVM is created on first use, and
		// every other thread attaches itself as a daemon the first time it calls.
		static IntPtr* Table (out IntPtr e)
		{
			if (env == IntPtr.Zero) {
				lock (gate) {
					if (vm == IntPtr.Zero)
						Start ();
				}
				if (env == IntPtr.Zero) {
					IntPtr attached;
					((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &attached, IntPtr.Zero);
					env = attached;
				}
			}
			e = env;
			return *(IntPtr**) e;
		}

		static void Start ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = Environment.GetEnvironmentVariable ("PATH").Split (Path.PathSeparator)
					.Select (dir => Path.Combine (dir, "java")).First (File.Exists);
				java = new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java;
				home = Path.GetDirectoryName (Path.GetDirectoryName (java));
			}
			IntPtr lib = NativeLibrary.Load (Path.Combine (home, "lib", "server", "libjvm.so"));
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, VMInitArgs*, int>) NativeLibrary.GetExport (lib, "JNI_CreateJavaVM");
			VMOption* options = stackalloc VMOption [2];
			options [0].OptionString = Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + Path.Combine (AppContext.BaseDirectory, "java"));
			// Leaves SIGINT, SIGTERM and the like to the .NET runtime.
			options [1].OptionString = Marshal.StringToCoTaskMemUTF8 ("-Xrs");
			var args = new VMInitArgs { Version = 0x00010008, NOptions = 2, Options = options };
			IntPtr v, e;
			if (create (&v, &e, &args) != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed for " + home);
			vm = v;
			env = e;
			// As the Android runtime does at start-up.
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
				assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
		}

		// A pending Java exception is cleared and thrown as Java.Lang.Throwable.
		static T Check<T> (T result)
		{
			// Every Java exception arrives as a plain Java.Lang.Throwable with the exception's
			// toString() as its message. Xamarin.Android instead throws the bound managed class of
			// the exception's Java type, so a catch for a specific Java exception class matches
			// nothing here.
			IntPtr* t = Table (out IntPtr e);
			IntPtr x = ((delegate* unmanaged<IntPtr, IntPtr>) t [15]) (e);
			if (x == IntPtr.Zero)
				return result;
			((delegate* unmanaged<IntPtr, void>) t [17]) (e);
			string message = JNIEnv.GetString (Java.Lang.Object._members.InstanceMethods.InvokeObject ("toString.()Ljava/lang/String;", x, null), JniHandleOwnership.TransferLocalRef);
			DeleteLocalRef (x);
			throw new Java.Lang.Throwable (message);
		}

		static byte[] Utf8 (string s) => Encoding.UTF8.GetBytes (s + "\0");

		internal static IntPtr FindClass (string name)
		{
			IntPtr* t = Table (out IntPtr e);
			fixed (byte* n = Utf8 (name))
				return Check (((delegate* unmanaged<IntPtr, byte*, IntPtr>) t [6]) (e, n));
		}

		internal static IntPtr NewGlobalRef (IntPtr o)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) t [21]) (e, o));
		}

		internal static void DeleteLocalRef (IntPtr o)
		{
			IntPtr* t = Table (out IntPtr e);
			((delegate* unmanaged<IntPtr, IntPtr, void>) t [23]) (e, o);
		}

		internal static bool IsSameObject (IntPtr a, IntPtr b)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) t [24]) (e, a, b)) != 0;
		}

		internal static IntPtr NewLocalRef (IntPtr o)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) t [25]) (e, o));
		}

		internal static IntPtr AllocObject (IntPtr c)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) t [27]) (e, c));
		}

		// Method ids (instance or static) and static field ids, by name and signature.
		internal static IntPtr GetMemberID (int index, IntPtr c, string name, string signature)
		{
			IntPtr* t = Table (out IntPtr e);
			fixed (byte* n = Utf8 (name))
			fixed (byte* s = Utf8 (signature))
				return Check (((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) t [index]) (e, c, n, s));
		}

		internal static IntPtr CallObjectMethod (IntPtr o, IntPtr m, Java.Interop.JniArgumentValue* args)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, Java.Interop.JniArgumentValue*, IntPtr>) t [36]) (e, o, m, args));
		}

		internal static float CallFloatMethod (IntPtr o, IntPtr m, Java.Interop.JniArgumentValue* args)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, Java.Interop.JniArgumentValue*, float>) t [57]) (e, o, m, args));
		}

		internal static void CallVoidMethod (IntPtr o, IntPtr m, Java.Interop.JniArgumentValue* args)
		{
			IntPtr* t = Table (out IntPtr e);
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, Java.Interop.JniArgumentValue*, void>) t [63]) (e, o, m, args);
			Check (0);
		}

		internal static void CallNonvirtualVoidMethod (IntPtr o, IntPtr c, IntPtr m, Java.Interop.JniArgumentValue* args)
		{
			IntPtr* t = Table (out IntPtr e);
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, Java.Interop.JniArgumentValue*, void>) t [93]) (e, o, c, m, args);
			Check (0);
		}

		internal static IntPtr CallStaticObjectMethod (IntPtr c, IntPtr m, Java.Interop.JniArgumentValue* args)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, Java.Interop.JniArgumentValue*, IntPtr>) t [116]) (e, c, m, args));
		}

		internal static IntPtr GetStaticObjectField (IntPtr c, IntPtr f)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) t [145]) (e, c, f));
		}

		internal static IntPtr NewString (string s)
		{
			IntPtr* t = Table (out IntPtr e);
			fixed (char* chars = s)
				return Check (((delegate* unmanaged<IntPtr, char*, int, IntPtr>) t [163]) (e, chars, s.Length));
		}

		internal static string GetString (IntPtr s)
		{
			IntPtr* t = Table (out IntPtr e);
			var chars = new char [Check (((delegate* unmanaged<IntPtr, IntPtr, int>) t [164]) (e, s))];
			fixed (char* p = chars)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>) t [220]) (e, s, 0, chars.Length, p);
			return Check (new string (chars));
		}

		internal static int GetArrayLength (IntPtr a)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, int>) t [171]) (e, a));
		}

		internal static IntPtr NewObjectArray (int length, IntPtr elementClass)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) t [172]) (e, length, elementClass, IntPtr.Zero));
		}

		internal static IntPtr GetObjectArrayElement (IntPtr a, int i)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) t [173]) (e, a, i));
		}

		internal static void SetObjectArrayElement (IntPtr a, int i, IntPtr value)
		{
			IntPtr* t = Table (out IntPtr e);
			((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) t [174]) (e, a, i, value);
			Check (0);
		}

		// int[] and float[]: both have 4-byte elements, so one signature serves each pair.
		internal static IntPtr NewPrimitiveArray (Array a)
		{
			IntPtr* t = Table (out IntPtr e);
			return Check (((delegate* unmanaged<IntPtr, int, IntPtr>) t [a is float[] ? 181 : 179]) (e, a.Length));
		}

		internal static void CopyRegion (IntPtr javaArray, Array a, bool toJava)
		{
			IntPtr* t = Table (out IntPtr e);
			int index = (a is float[] ? 205 : 203) + (toJava ? 8 : 0);
			fixed (byte* p = &MemoryMarshal.GetArrayDataReference (a))
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) t [index]) (e, javaArray, 0, a.Length, p);
			Check (0);
		}
	}
}
