/*
 * Lets managed code drive a Java Model: read its mapped model data and path, run it on inputs with
 * an outputs map, and close it. A Model is obtained through the nested Builder, which is
 * constructed from a Context and a model path, configured with SetDevice and SetNumThreads, and
 * finished with Build. Device exposes the Java enum's CPU, GPU and NNAPI constants, plus valueOf
 * and values. Each virtual member pairs a lazily created delegate with a static callback, so Java
 * calls can reach managed overrides. All JNI lookups for a class go through its own _members
 * cache.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Tensorflow.Lite.Support.Model {
	[global::Android.Runtime.Register ("org/tensorflow/lite/support/model/Model", DoNotGenerateAcw=true)]
	public partial class Model : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java Model class, read from the class entry that _members resolves.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class this binding's Java class and
		/// managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Model; this is how Build and other lookups produce a Model peer,
		/// since no public constructor is shown.
		/// </summary>
		protected Model (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Delegate for Java calls of getData, built on first request by the handler below and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Data getter's Register attribute, so the runtime can fetch
		/// this callback for managed overrides.
		/// </summary>
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Resolves the managed peer without taking its reference, reads Data, and hands Java a new
		/// local reference to the buffer.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Tensorflow.Lite.Support.Model.Model __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Model.Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Nio.MappedByteBuffer Data {
			[Register ("getData", "()Ljava/nio/MappedByteBuffer;", "GetGetDataHandler")]
			get {
				// The id is the method name, a dot, then the JNI signature:
				// "()Ljava/nio/MappedByteBuffer;" means no parameters and a MappedByteBuffer
				// result.
				const string __id = "getData.()Ljava/nio/MappedByteBuffer;";
				try {
					// GetObject takes ownership of the returned local reference and yields a
					// managed MappedByteBuffer peer, or null when Java returns null.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Java.Nio.MappedByteBuffer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getPath;
#pragma warning disable 0169
		static Delegate GetGetPathHandler ()
		{
			if (cb_getPath == null)
				cb_getPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPath);
			return cb_getPath;
		}

		/// <summary>
		/// Converts the managed Path string into a new Java string reference for the Java caller.
		/// </summary>
		static IntPtr n_GetPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Tensorflow.Lite.Support.Model.Model __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Model.Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Path);
		}
#pragma warning restore 0169

		public virtual unsafe string Path {
			[Register ("getPath", "()Ljava/lang/String;", "GetGetPathHandler")]
			get {
				const string __id = "getPath.()Ljava/lang/String;";
				try {
					// GetString copies the Java string into a managed string and releases the
					// local reference because of TransferLocalRef.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Delegate for Java calls of close; an Action, since the method returns nothing.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Runs the managed Close on the peer, which may be a subclass override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Tensorflow.Lite.Support.Model.Model __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Model.Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Invokes close with no arguments, so null is passed for the argument pointer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls of run; its four IntPtr parameters are the JNI environment, the
		/// target object, the inputs array and the outputs map.
		/// </summary>
		static Delegate cb_run_arrayLjava_lang_Object_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetRun_arrayLjava_lang_Object_Ljava_util_Map_Handler ()
		{
			if (cb_run_arrayLjava_lang_Object_Ljava_util_Map_ == null)
				cb_run_arrayLjava_lang_Object_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Run_arrayLjava_lang_Object_Ljava_util_Map_);
			return cb_run_arrayLjava_lang_Object_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed side of run: wraps both Java arguments without taking their references,
		/// calls the managed Run, then writes the managed array back.
		/// </summary>
		static void n_Run_arrayLjava_lang_Object_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inputs, IntPtr native_outputs)
		{
			global::Org.Tensorflow.Lite.Support.Model.Model __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Model.Model> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetArray copies the Java Object[] into a managed array, so changes made
			// during Run sit only in that copy until they are written back below.
			global::Java.Lang.Object[] __arg0 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_inputs, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			// The outputs map is wrapped rather than copied element by element, and DoNotTransfer
			// leaves the caller's reference alone.
			global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Object> __arg1 = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Object>.FromJniHandle (native_outputs, JniHandleOwnership.DoNotTransfer);
			__this.Run (__arg0, __arg1);
			// Copying the array back lets the Java caller see element replacements made by the
			// managed Run; a null array is skipped.
			if (__arg0 != null)
				JNIEnv.CopyArray (__arg0, native_inputs);
		}
#pragma warning restore 0169

		[Register ("run", "([Ljava/lang/Object;Ljava/util/Map;)V", "GetRun_arrayLjava_lang_Object_Ljava_util_Map_Handler")]
		public virtual unsafe void Run (global::Java.Lang.Object[] inputs, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Object> outputs)
		{
			const string __id = "run.([Ljava/lang/Object;Ljava/util/Map;)V";
			// The managed inputs are copied into a new Java Object[] whose local reference is
			// released in the finally block.
			IntPtr native_inputs = JNIEnv.NewArray<global::Java.Lang.Object> (inputs);
			// The outputs dictionary becomes a Java map under a local reference, also released in
			// the finally block.
			IntPtr native_outputs = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Object>.ToLocalJniHandle (outputs);
			try {
				// Two arguments in signature order: the Object[] first, then the Map.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_inputs);
				__args [1] = new JniArgumentValue (native_outputs);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array contents are copied back into the managed inputs
				// array so any element changes made by the Java side show up, then its reference
				// is freed. When inputs is null neither step runs.
				if (inputs != null) {
					JNIEnv.CopyArray (native_inputs, inputs);
					JNIEnv.DeleteLocalRef (native_inputs);
				}
				// The outputs reference is released on every path, including when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_outputs);
			}
		}
		
		/// <summary>
		/// Member cache for the Java Model class; every member above resolves its JNI ids through
		/// it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/tensorflow/lite/support/model/Model", typeof (Model));

		[global::Android.Runtime.Register ("org/tensorflow/lite/support/model/Model$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {

			/// <summary>
			/// JNI handle of the Java Builder class, read from the Builder's own _members cache.
			/// </summary>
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
			/// Wraps an existing Java Builder; the chaining setters below return their result
			/// through this path.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
			public unsafe Builder (global::Android.Content.Context context, string modelPath)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means a Java object is already attached, so no second Builder
				// is created.
				if (Handle != IntPtr.Zero)
					return;

				// The path becomes a Java string under a local reference, freed in the finally
				// block whether construction succeeds or throws.
				IntPtr native_modelPath = JNIEnv.NewString (modelPath);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null context is sent as a null Java reference; the argument order, context
					// then path, must match the signature.
					__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
					__args [1] = new JniArgumentValue (native_modelPath);
					// Start creates the Java object, SetHandle binds it and takes its local
					// reference, and Finish completes construction with the same signature and
					// arguments.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_modelPath);
				}
			}

			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in Build's Register attribute; builds the callback delegate once and
			/// reuses it.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Calls the managed Build and returns a new local reference to the resulting Model for
			/// the Java caller.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Tensorflow.Lite.Support.Model.Model.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Model.Model.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			[Register ("build", "()Lorg/tensorflow/lite/support/model/Model;", "GetBuildHandler")]
			public virtual unsafe global::Org.Tensorflow.Lite.Support.Model.Model Build ()
			{
				const string __id = "build.()Lorg/tensorflow/lite/support/model/Model;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned reference is wrapped as a Model peer that takes ownership of
					// it.
					return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Model.Model>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setDevice_Lorg_tensorflow_lite_support_model_Model_Device_;
#pragma warning disable 0169
			static Delegate GetSetDevice_Lorg_tensorflow_lite_support_model_Model_Device_Handler ()
			{
				if (cb_setDevice_Lorg_tensorflow_lite_support_model_Model_Device_ == null)
					cb_setDevice_Lorg_tensorflow_lite_support_model_Model_Device_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDevice_Lorg_tensorflow_lite_support_model_Model_Device_);
				return cb_setDevice_Lorg_tensorflow_lite_support_model_Model_Device_;
			}

			/// <summary>
			/// Both the Builder and the Device argument are looked up as managed peers without
			/// taking their references, then the managed SetDevice result is returned to Java.
			/// </summary>
			static IntPtr n_SetDevice_Lorg_tensorflow_lite_support_model_Model_Device_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
			{
				global::Org.Tensorflow.Lite.Support.Model.Model.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Model.Model.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Org.Tensorflow.Lite.Support.Model.Model.Device device = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Model.Model.Device> (native_device, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDevice (device));
			}
#pragma warning restore 0169

			[Register ("setDevice", "(Lorg/tensorflow/lite/support/model/Model$Device;)Lorg/tensorflow/lite/support/model/Model$Builder;", "GetSetDevice_Lorg_tensorflow_lite_support_model_Model_Device_Handler")]
			public virtual unsafe global::Org.Tensorflow.Lite.Support.Model.Model.Builder SetDevice (global::Org.Tensorflow.Lite.Support.Model.Model.Device device)
			{
				const string __id = "setDevice.(Lorg/tensorflow/lite/support/model/Model$Device;)Lorg/tensorflow/lite/support/model/Model$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null device is sent as a null Java reference rather than rejected here.
					__args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : device.Handle);
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The Java method's result is wrapped as a Builder so calls can be chained, as
					// in SetDevice(Device.Gpu).SetNumThreads(4).Build().
					return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Model.Model.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setNumThreads_I;
#pragma warning disable 0169
			static Delegate GetSetNumThreads_IHandler ()
			{
				if (cb_setNumThreads_I == null)
					cb_setNumThreads_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetNumThreads_I);
				return cb_setNumThreads_I;
			}

			/// <summary>
			/// The thread count arrives as a plain int and is handed to the managed SetNumThreads
			/// unchanged.
			/// </summary>
			static IntPtr n_SetNumThreads_I (IntPtr jnienv, IntPtr native__this, int numThreads)
			{
				global::Org.Tensorflow.Lite.Support.Model.Model.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Model.Model.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetNumThreads (numThreads));
			}
#pragma warning restore 0169

			[Register ("setNumThreads", "(I)Lorg/tensorflow/lite/support/model/Model$Builder;", "GetSetNumThreads_IHandler")]
			public virtual unsafe global::Org.Tensorflow.Lite.Support.Model.Model.Builder SetNumThreads (int numThreads)
			{
				const string __id = "setNumThreads.(I)Lorg/tensorflow/lite/support/model/Model$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// numThreads is forwarded as-is; this wrapper does no range check, so for
					// example 0 or -1 reaches Java unchanged.
					__args [0] = new JniArgumentValue (numThreads);
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Model.Model.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Member cache for the Java Builder class, separate from the outer Model's cache.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/tensorflow/lite/support/model/Model$Builder", typeof (Builder));
		}
		[global::Android.Runtime.Register ("org/tensorflow/lite/support/model/Model$Device", DoNotGenerateAcw=true)]
		public sealed partial class Device : global::Java.Lang.Enum {
			/// <summary>
			/// Member cache for the Java Device enum; ValueOf, Values and the three constant
			/// properties resolve through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/tensorflow/lite/support/model/Model$Device", typeof (Device));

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
			/// Wraps an existing Java enum constant; internal, so callers get Device values only
			/// from the members below.
			/// </summary>
			internal Device (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lorg/tensorflow/lite/support/model/Model$Device;", "")]
			public static unsafe global::Org.Tensorflow.Lite.Support.Model.Model.Device ValueOf (string name)
			{
				// The name goes to Java as a local string reference, freed in the finally block
				// even if the lookup throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Calls the static valueOf, which matches the name against the enum's
					// constants, for example "GPU" for the same constant Gpu returns.
					JniObjectReference __r = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/tensorflow/lite/support/model/Model$Device;", __args);
					return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Model.Model.Device> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lorg/tensorflow/lite/support/model/Model$Device;", "")]
			public static unsafe global::Org.Tensorflow.Lite.Support.Model.Model.Device[] Values ()
			{
				try {
					// Calls the static values with no arguments; the result is a Java array of the
					// enum constants.
					JniObjectReference __r = _members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/tensorflow/lite/support/model/Model$Device;", null);
					// GetArray takes ownership of the array reference and copies each element into
					// a managed Device peer.
					return (global::Org.Tensorflow.Lite.Support.Model.Model.Device[]) JNIEnv.GetArray (__r.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Tensorflow.Lite.Support.Model.Model.Device));
				} finally {
				}
			}

			[Register ("CPU")]
			public static global::Org.Tensorflow.Lite.Support.Model.Model.Device Cpu {
				get {
					// The id is the field name, a dot, then its type signature; each access reads
					// the static field again through JNI, with no caching in this class.
					const string __id = "CPU.Lorg/tensorflow/lite/support/model/Model$Device;";
					JniObjectReference __rm = _members.StaticFields.GetObjectValue (__id);
					// The field's local reference passes to the returned Device peer.
					return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Model.Model.Device>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			[Register ("GPU")]
			public static global::Org.Tensorflow.Lite.Support.Model.Model.Device Gpu {
				get {
					// Same static-field read as Cpu, for the GPU constant.
					const string __id = "GPU.Lorg/tensorflow/lite/support/model/Model$Device;";
					JniObjectReference __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Model.Model.Device>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("NNAPI")]
			public static global::Org.Tensorflow.Lite.Support.Model.Model.Device Nnapi {
				get {
					// Same static-field read as Cpu, for the NNAPI constant.
					const string __id = "NNAPI.Lorg/tensorflow/lite/support/model/Model$Device;";
					JniObjectReference __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Model.Model.Device>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
