/*
 * Binds the Java TensorBuffer class from the TensorFlow Lite support library to C#.
 * CreateFixedSize makes a buffer of a given shape and type, LoadArray writes floats into it, and
 * Buffer and FloatArray read back its backing ByteBuffer or a float copy. Calls from C# go through
 * the shared _members table, which finds each Java member by a "name.signature" id. The static n_
 * methods and their Get...Handler factories form the reverse path, used when Java calls a C#
 * override. Each of them wraps the Java this, calls the managed member and turns the result back
 * into a JNI handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Tensorflow.Lite.Support.Tensorbuffer {
	[global::Android.Runtime.Register ("org/tensorflow/lite/support/tensorbuffer/TensorBuffer", DoNotGenerateAcw=true)]
	public partial class TensorBuffer : global::Java.Lang.Object {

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

		protected TensorBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("createFixedSize", "([ILorg/tensorflow/lite/DataType;)Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;", "")]
		public static unsafe global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer CreateFixedSize (int[] shape, global::Org.Tensorflow.Lite.DataType dataType)
		{
			const string __id = "createFixedSize.([ILorg/tensorflow/lite/DataType;)Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;";
			// The shape is copied into a fresh Java int[]; a null array becomes a Java null.
			IntPtr native_shape = JNIEnv.NewArray (shape);
			try {
				// Two jvalue slots hold the shape array handle and the DataType handle; a null
				// DataType goes over as a Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_shape);
				__args [1] = new JniArgumentValue ((dataType == null) ? IntPtr.Zero : dataType.Handle);
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, Java's copy of the shape is written back into the caller's
				// array, so a change Java made shows in shape. Only a non-null shape had a Java
				// array made for it, so only then is there one to copy or free.
				if (shape != null) {
					JNIEnv.CopyArray (native_shape, shape);
					JNIEnv.DeleteLocalRef (native_shape);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calling getBuffer on a C# subclass, built once by the handler
		/// that the Register attribute below names as its connector.
		/// </summary>
		static Delegate cb_getBuffer;
#pragma warning disable 0169
		static Delegate GetGetBufferHandler ()
		{
			if (cb_getBuffer == null)
				cb_getBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuffer);
			return cb_getBuffer;
		}

		static IntPtr n_GetBuffer (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the Java caller, and the
			// wrapper must not release it.
			global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new local reference is returned, which Java takes over as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.Buffer);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Nio.ByteBuffer Buffer {
			[Register ("getBuffer", "()Ljava/nio/ByteBuffer;", "GetGetBufferHandler")]
			get {
				const string __id = "getBuffer.()Ljava/nio/ByteBuffer;";
				try {
					// getBuffer takes no arguments, so no argument block is passed.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The tensor's own backing buffer, not a copy: writes to it change the tensor.
					return global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getFloatArray;
#pragma warning disable 0169
		static Delegate GetGetFloatArrayHandler ()
		{
			if (cb_getFloatArray == null)
				cb_getFloatArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFloatArray);
			return cb_getFloatArray;
		}

		static IntPtr n_GetFloatArray (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed array is copied into a new Java float[] that is returned to the Java
			// caller.
			return JNIEnv.NewArray (__this.FloatArray);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read fetches a fresh managed copy, so changing the returned array does not change
		/// the tensor; LoadArray is the way to write values.
		/// </summary>
		public virtual unsafe float[] FloatArray {
			[Register ("getFloatArray", "()[F", "GetGetFloatArrayHandler")]
			get {
				const string __id = "getFloatArray.()[F";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The Java array is copied into a managed array and the local reference released.
					return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
				} finally {
				}
			}
		}

		static Delegate cb_loadArray_arrayF;
#pragma warning disable 0169
		static Delegate GetLoadArray_arrayFHandler ()
		{
			if (cb_loadArray_arrayF == null)
				cb_loadArray_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadArray_arrayF);
			return cb_loadArray_arrayF;
		}

		static void n_LoadArray_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_src)
		{
			global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java source array is read into a managed copy without taking over its reference.
			// After the override runs, any changes it made are copied back so the Java caller sees
			// them.
			float[] src = (float[]) JNIEnv.GetArray (native_src, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.LoadArray (src);
			if (src != null)
				JNIEnv.CopyArray (src, native_src);
		}
#pragma warning restore 0169

		[Register ("loadArray", "([F)V", "GetLoadArray_arrayFHandler")]
		public virtual unsafe void LoadArray (float[] src)
		{
			const string __id = "loadArray.([F)V";
			// The managed floats are copied into a new Java float[]; for example, { 0.1f, 0.7f,
			// 0.2f } becomes a 3-element Java array for a [1, 3] tensor.
			IntPtr native_src = JNIEnv.NewArray (src);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_src);
				// An array whose length does not fit the shape surfaces as a Java exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Java's array is copied back into src before the local reference is freed; a null
				// src had no Java array made, so there is nothing to copy or free.
				if (src != null) {
					JNIEnv.CopyArray (native_src, src);
					JNIEnv.DeleteLocalRef (native_src);
				}
			}
		}

		/// <summary>
		/// Although it is declared last, this static initializer runs before any member above can
		/// use it. It holds the class reference and the member ids that every call in this class
		/// looks up.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/tensorflow/lite/support/tensorbuffer/TensorBuffer", typeof (TensorBuffer));
	}
}
