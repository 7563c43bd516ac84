/*
 * Lets managed code build a Java TensorLabel from axis labels and a TensorBuffer, and read its
 * label maps. Both constructors convert the labels to a Java collection, pass it with the buffer's
 * handle through the shared _members cache, and free the temporary reference afterwards. Each map
 * getter calls the Java getter and turns the returned java.util.Map into a managed dictionary. A
 * cached delegate and a static callback per getter let Java reach the managed property, including
 * an override in a managed subclass.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Tensorflow.Lite.Support.Label {
	[global::Android.Runtime.Register ("org/tensorflow/lite/support/label/TensorLabel", DoNotGenerateAcw=true)]
	public partial class TensorLabel : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class, read from the class entry that _members resolves.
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
		/// managed type, both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base whether to take over the given
		/// reference or leave it alone.
		/// </summary>
		protected TensorLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		[Register (".ctor", "(Ljava/util/List;Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;)V", "")]
		public unsafe TensorLabel (System.Collections.Generic.IList<string> axisLabels, global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer tensorBuffer)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this instance, so a
			// second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// The labels become a Java list under a local reference, freed in the finally block
			// even if construction throws.
			IntPtr native_axisLabels = global::Android.Runtime.JavaList<string>.ToLocalJniHandle  (axisLabels);
			try {
				// Argument order must match the signature, list first and buffer second; a null
				// buffer is sent as a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_axisLabels);
				__args [1] = new JniArgumentValue ((tensorBuffer == null) ? IntPtr.Zero : tensorBuffer.PeerReference.Handle);
				// Start creates the Java object, SetHandle binds it to this instance and takes its
				// local reference, and Finish completes construction; both calls need the same
				// signature string.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_axisLabels);
			}
		}

		[Register (".ctor", "(Ljava/util/Map;Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;)V", "")]
		public unsafe TensorLabel (System.Collections.Generic.IDictionary<global::Java.Lang.Integer, System.Collections.Generic.IList<string>> axisLabels, global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer tensorBuffer)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same steps as the list constructor, but the labels go as a java.util.Map from Java
			// Integer keys to string lists.
			IntPtr native_axisLabels = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, System.Collections.Generic.IList<string>>.ToLocalJniHandle(axisLabels);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_axisLabels);
				__args [1] = new JniArgumentValue ((tensorBuffer == null) ? IntPtr.Zero : tensorBuffer.PeerReference.Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_axisLabels);
			}
		}
		
		/// <summary>
		/// Delegate for Java-to-managed calls of getMapWithFloatValue, built on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getMapWithFloatValue;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute, so the runtime can fetch this
		/// callback when a managed subclass overrides the property.
		/// </summary>
		static Delegate GetGetMapWithFloatValueHandler ()
		{
			if (cb_getMapWithFloatValue == null)
				cb_getMapWithFloatValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapWithFloatValue);
			return cb_getMapWithFloatValue;
		}

		/// <summary>
		/// Finds the managed peer without taking its reference, reads the property, and returns a
		/// new local reference to a Java map built from the result.
		/// </summary>
		static IntPtr n_GetMapWithFloatValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Tensorflow.Lite.Support.Label.TensorLabel __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Label.TensorLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Float>.ToLocalJniHandle (__this.MapWithFloatValue);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Float> MapWithFloatValue {
			[Register ("getMapWithFloatValue", "()Ljava/util/Map;", "GetGetMapWithFloatValueHandler")]
			get {
				// The id is the method name, a dot, then the JNI signature: "()Ljava/util/Map;"
				// means no parameters and a java.util.Map result.
				const string __id = "getMapWithFloatValue.()Ljava/util/Map;";
				try {
					// The returned local reference passes to the dictionary wrapper, which takes
					// ownership of it.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Float>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Same callback pattern as the float-value map, with TensorBuffer values.
		/// </summary>
		static Delegate cb_getMapWithTensorBuffer;
#pragma warning disable 0169
		static Delegate GetGetMapWithTensorBufferHandler ()
		{
			if (cb_getMapWithTensorBuffer == null)
				cb_getMapWithTensorBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapWithTensorBuffer);
			return cb_getMapWithTensorBuffer;
		}

		static IntPtr n_GetMapWithTensorBuffer (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Tensorflow.Lite.Support.Label.TensorLabel __this = global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Label.TensorLabel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer>.ToLocalJniHandle (__this.MapWithTensorBuffer);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer> MapWithTensorBuffer {
			[Register ("getMapWithTensorBuffer", "()Ljava/util/Map;", "GetGetMapWithTensorBufferHandler")]
			get {
				const string __id = "getMapWithTensorBuffer.()Ljava/util/Map;";
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		/// <summary>
		/// Member cache for the named Java class; the class handle, the threshold properties, both
		/// constructors and both getters resolve their JNI ids through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/tensorflow/lite/support/label/TensorLabel", typeof (TensorLabel));
	}
}
