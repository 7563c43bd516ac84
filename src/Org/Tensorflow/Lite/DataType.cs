/*
 * Binds the Java enum org.tensorflow.lite.DataType so that C# code can pass its FLOAT32 constant
 * to Java. Every member resolves the Java class through the shared _members table, and Float32
 * reads the constant as a static field of that class.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Tensorflow.Lite {
	[global::Android.Runtime.Register ("org/tensorflow/lite/DataType", DoNotGenerateAcw=true)]
	public sealed partial class DataType : global::Java.Lang.Enum {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/tensorflow/lite/DataType", typeof (DataType));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal because enum values come only from Java: use Float32.
		/// </summary>
		internal DataType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("FLOAT32")]
		public static global::Org.Tensorflow.Lite.DataType Float32 {
			get {
				const string __id = "FLOAT32.Lorg/tensorflow/lite/DataType;";
				JniObjectReference __rm = _members.StaticFields.GetObjectValue (__id);
				// The local reference from the field read is handed to the new wrapper, which
				// releases it, so the getter leaves no JNI reference for the caller to free.
				return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.DataType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
