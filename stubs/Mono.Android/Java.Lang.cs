// Stand-in for the Android runtime (Mono.Android): the Java.Lang classes that the bindings,
// the example and the tests use, each a wrapper over a global reference to its Java object.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IJavaPeerable {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		// Keeps a global reference of its own; a transferred local reference is released.
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : Jni.NewGlobalRef (value);
			JNIEnv.Release (value, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : Object =>
			(T) GetObject (handle, transfer, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : Object =>
			GetObject<T> (handle, transfer);

		// Null for a null handle, else a new wrapper built through its (IntPtr, JniHandleOwnership) constructor.
		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type) => handle == IntPtr.Zero
			? null
			: Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);

		public override unsafe string ToString () =>
			JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw=true)]
	public abstract class Enum : Object {
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw=true)]
	public sealed class Integer : Object {
		static readonly JniPeerMembers members = new XAPeerMembers ("java/lang/Integer", typeof (Integer));

		public unsafe Integer (int value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (value);
			SetHandle (members.InstanceMethods.New ("(I)V", args), JniHandleOwnership.TransferLocalRef);
		}
	}

	[Register ("java/lang/Float", DoNotGenerateAcw=true)]
	public sealed class Float : Object {
		static readonly JniPeerMembers members = new XAPeerMembers ("java/lang/Float", typeof (Float));

		Float (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public unsafe float FloatValue () => members.InstanceMethods.InvokeVirtualSingleMethod ("floatValue.()F", this, null);
	}

	// A Java exception, its Message the exception's toString().
	public class Throwable : Exception {
		public Throwable (string message) : base (message) {}
	}
}
