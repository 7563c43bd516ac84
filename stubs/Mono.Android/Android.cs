// Stand-in for the Android runtime (Mono.Android): Java.Nio buffers, Android.Content.Context
// and Android.App.Application.Context, the app's Context over the Java stand-in
// android.content.Context, whose assets are the files in Assets/ beside the program.
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;

namespace Java.Nio {
	/// <summary>
	/// This ByteBuffer only wraps a handle: the Java methods that Mono.Android binds on it, such as
	/// Get, Put and Capacity, are absent.
	/// </summary>
	[Register ("java/nio/ByteBuffer", DoNotGenerateAcw=true)]
	public class ByteBuffer : Java.Lang.Object {
		protected ByteBuffer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("java/nio/MappedByteBuffer", DoNotGenerateAcw=true)]
	public class MappedByteBuffer : ByteBuffer {
		protected MappedByteBuffer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw=true)]
	public class Context : Java.Lang.Object {
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}

namespace Android.App {
	public static class Application {
		static readonly JniPeerMembers members = new XAPeerMembers ("android/content/Context", typeof (Android.Content.Context));
		static Android.Content.Context context;

		public static unsafe Android.Content.Context Context {
			get {
				lock (members) {
					if (context == null) {
						IntPtr assets = JNIEnv.NewString (Path.Combine (AppContext.BaseDirectory, "Assets"));
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (assets);
						context = Java.Lang.Object.GetObject<Android.Content.Context> (members.InstanceMethods.New ("(Ljava/lang/String;)V", args), JniHandleOwnership.TransferLocalRef);
						JNIEnv.DeleteLocalRef (assets);
					}
					return context;
				}
			}
		}
	}
}
