/*
 * Managed wrappers for a Java label operation and its builder, which hand every call over JNI to
 * the Java implementation. A caller creates a Builder, registers labels per axis from a file (via
 * a Context) or from a string list, then calls Build to get a LabelAxisOp whose Apply turns a
 * TensorBuffer into a TensorLabel. Each public method packs its arguments as JNI values, invokes
 * the Java method by its signature through the class's shared _members table, and wraps the
 * returned local reference as a managed object. Each method also has a cached delegate and a
 * static n_ callback so that Java can call back into overrides in managed subclasses.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.Text;
using Org.Tensorflow.Lite.Support.Tensorbuffer;
using Android.Content;

namespace Org.Tensorflow.Lite.Support.Label.Ops
{
    /// <summary>
    /// Binds this type to the Java class named in the attribute; DoNotGenerateAcw means no Java
    /// callable wrapper class is produced for it, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register ("org/tensorflow/lite/support/label/ops/LabelAxisOp", DoNotGenerateAcw=true)]
    public class LabelAxisOp : global::Java.Lang.Object {


        /// <summary>
        /// Raw JNI handle of the Java class, read from the peer type that _members resolves from
        /// the class name.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base whether the wrapper
        /// takes over the given reference or only borrows it.
        /// </summary>
        protected LabelAxisOp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java LabelAxisOp from a Java builder; a null builder is passed to Java as
        /// a null reference.
        /// </summary>
        [Register(".ctor", "(Lorg/tensorflow/lite/support/label/ops/LabelAxisOp$Builder;)V", "")]
        protected unsafe LabelAxisOp(global::Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder builder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already attached, so creating a second Java
            // object must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The Java constructor takes one argument, so one JNI slot is allocated on the
                // stack; it lives only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(builder == null ? IntPtr.Zero : builder.Handle);
                // Creation is split in two: Start makes the Java instance for the runtime type,
                // SetHandle attaches it to this wrapper and takes ownership of the local
                // reference, then Finish runs the Java constructor with the same arguments.
                // Reordering these would leave the wrapper without a handle during construction.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/tensorflow/lite/support/label/ops/LabelAxisOp$Builder;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lorg/tensorflow/lite/support/label/ops/LabelAxisOp$Builder;)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Lazily created delegate for the apply callback, shared by all instances so it is built
        /// at most once.
        /// </summary>
        private static Delegate cb_apply_Lorg_tensorflow_lite_support_tensorbuffer_TensorBuffer_;
        /// <summary>
        /// Calls Java apply on the buffer's handle, passing null when buffer is null, and returns
        /// the resulting TensorLabel. The returned local reference is transferred to the wrapper,
        /// so no JNI reference is left to free here.
        /// </summary>
        [Register("apply", "(Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;)Lorg/tensorflow/lite/support/label/TensorLabel;", "GetApply_Lorg_tensorflow_lite_support_tensorbuffer_TensorBuffer_Handler")]
        public virtual unsafe global::Org.Tensorflow.Lite.Support.Label.TensorLabel Apply (global::Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer buffer)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((buffer == null) ? IntPtr.Zero : buffer.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("apply.(Lorg/tensorflow/lite/support/tensorbuffer/TensorBuffer;)Lorg/tensorflow/lite/support/label/TensorLabel;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Tensorflow.Lite.Support.Label.TensorLabel>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Named in the Register attribute on Apply, so the runtime uses it to get the native entry
        /// point when a managed subclass overrides Apply.
        /// </summary>
        static Delegate GetApply_Lorg_tensorflow_lite_support_tensorbuffer_TensorBuffer_Handler ()
        {
            if (cb_apply_Lorg_tensorflow_lite_support_tensorbuffer_TensorBuffer_ == null)
                cb_apply_Lorg_tensorflow_lite_support_tensorbuffer_TensorBuffer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Apply_Lorg_tensorflow_lite_support_tensorbuffer_TensorBuffer_);
            return cb_apply_Lorg_tensorflow_lite_support_tensorbuffer_TensorBuffer_;
        }

        /// <summary>
        /// Entry point that Java calls; it looks up the managed peers for this and for the buffer
        /// without taking ownership, because the Java caller still owns those references. It then
        /// calls the virtual Apply and returns a new local reference for Java to receive.
        /// </summary>
        static IntPtr n_Apply_Lorg_tensorflow_lite_support_tensorbuffer_TensorBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer)
        {
            Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp __this = global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer buffer = global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Tensorbuffer.TensorBuffer> (native_buffer, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Apply (buffer));
        }

        /// <summary>
        /// Java-side builder that collects axis labels before Build produces the op; each
        /// AddAxisLabel returns a Builder so that calls can be chained.
        /// </summary>
        [global::Android.Runtime.Register ("org/tensorflow/lite/support/label/ops/LabelAxisOp$Builder", DoNotGenerateAcw=true)]
        public class Builder : global::Java.Lang.Object {
            

            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Wraps an existing Java builder; used when a returned handle must become a managed
            /// object.
            /// </summary>
            protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            

            /// <summary>
            /// Creates a Java builder with the no-argument constructor, following the same guarded
            /// Start, SetHandle, Finish sequence as the outer class.
            /// </summary>
            [Register (".ctor", "()V", "")]
            protected unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;
                
                try {
                    var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
                } finally {
                }
            }

            /// <summary>
            /// Cached delegate for the Context, axis and path overload of addAxisLabel.
            /// </summary>
            static Delegate cb_addAxisLabel_Landroid_content_Context_ILjava_lang_String_;
            [Register("addAxisLabel", "(Landroid/content/Context;ILjava/lang/String;)Lorg/tensorflow/lite/support/label/ops/LabelAxisOp$Builder;", "GetAddAxisLabel_Landroid_content_Context_ILjava_lang_String_Handler")]
            public virtual unsafe LabelAxisOp.Builder AddAxisLabel (global::Android.Content.Context context, int axis, string filePath)
            {
                // The path is copied into a new Java string. That local reference is deleted in
                // the finally block, even when the call throws, so repeated calls do not use up
                // the JNI local reference table.
                IntPtr native_filePath = JNIEnv.NewString (filePath);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
                    __args [1] = new JniArgumentValue (axis);
                    __args [2] = new JniArgumentValue (native_filePath);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addAxisLabel.(Landroid/content/Context;ILjava/lang/String;)Lorg/tensorflow/lite/support/label/ops/LabelAxisOp$Builder;", this, __args);
                    return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_filePath);
                }
            }

            static Delegate GetAddAxisLabel_Landroid_content_Context_ILjava_lang_String_Handler ()
            {
                if (cb_addAxisLabel_Landroid_content_Context_ILjava_lang_String_ == null)
                    cb_addAxisLabel_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_AddAxisLabel_Landroid_content_Context_ILjava_lang_String_);
                return cb_addAxisLabel_Landroid_content_Context_ILjava_lang_String_;
            }

            /// <summary>
            /// Callback for the file overload: it converts the context and path handles without
            /// owning them and forwards them to the virtual AddAxisLabel.
            /// </summary>
            static IntPtr n_AddAxisLabel_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int axis, IntPtr native_filePath)
            {
                Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder __this = global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
                string filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AddAxisLabel (context, axis, filePath));
            }

            /// <summary>
            /// Cached delegate for the overload that takes an in-memory label list.
            /// </summary>
            static Delegate cb_addAxisLabel_ILjava_util_List_;
            [Register("addAxisLabel", "(ILjava/util/List;)Lorg/tensorflow/lite/support/label/ops/LabelAxisOp$Builder;", "GetAddAxisLabel_ILjava_util_List_Handler")]
            public virtual unsafe LabelAxisOp.Builder AddAxisLabel (int axis, global::System.Collections.Generic.IList<string> labels)
            {
                // Converts the managed list into a Java list local reference; like the path
                // string, it is released in finally after the call.
                IntPtr native_labels = JavaList<string>.ToLocalJniHandle (labels);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (axis);
                    __args [1] = new JniArgumentValue (native_labels);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addAxisLabel.(ILjava/util/List;)Lorg/tensorflow/lite/support/label/ops/LabelAxisOp$Builder;", this, __args);
                    return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_labels);
                }
            }

            static Delegate GetAddAxisLabel_ILjava_util_List_Handler ()
            {
                if (cb_addAxisLabel_ILjava_util_List_ == null)
                    cb_addAxisLabel_ILjava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_AddAxisLabel_ILjava_util_List_);
                return cb_addAxisLabel_ILjava_util_List_;
            }

            /// <summary>
            /// Callback for the list overload: the Java list is wrapped, not owned, and is passed
            /// to the managed method as an IList.
            /// </summary>
            static IntPtr n_AddAxisLabel_ILjava_util_List_ (IntPtr jnienv, IntPtr native__this, int axis, IntPtr native_labels)
            {
                Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder __this = global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IList<string> labels = JavaList<string>.FromJniHandle (native_labels, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.AddAxisLabel (axis, labels));
            }

            static Delegate cb_build;
            /// <summary>
            /// Supplies the delegate that the Register attribute on Build names, creating it on
            /// first use.
            /// </summary>
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
                return cb_build;
            }

            /// <summary>
            /// Forwards a Java call of build to the virtual managed Build and returns the result as
            /// a new local reference.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder __this = global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Build ());
            }

            /// <summary>
            /// Asks the Java builder for the finished LabelAxisOp and wraps the returned reference,
            /// taking ownership of it.
            /// </summary>
            [Register("build", "()Lorg/tensorflow/lite/support/label/ops/LabelAxisOp;", "GetBuildHandler")]
            public virtual unsafe LabelAxisOp Build ()
            {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lorg/tensorflow/lite/support/label/ops/LabelAxisOp;", this, null);
                    return global::Java.Lang.Object.GetObject<Org.Tensorflow.Lite.Support.Label.Ops.LabelAxisOp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            /// <summary>
            /// Peer table for the builder's Java class; every constructor and method call in
            /// Builder resolves its JNI method IDs through it.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/tensorflow/lite/support/label/ops/LabelAxisOp$Builder", typeof (Builder));
            

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Reports the builder's Java class and managed type to the Java.Lang.Object base,
            /// which uses them for its member lookups.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }
        }
        /// <summary>
        /// Peer table for the outer Java class, used by its constructor, Apply and class_ref; it is
        /// separate from the builder's table because the two wrap different Java classes.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/tensorflow/lite/support/label/ops/LabelAxisOp", typeof (LabelAxisOp));
        

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Gives the base the outer class's Java handle and managed type, in the same way the
        /// builder does for its own class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }
}
