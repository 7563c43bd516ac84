// Stand-in for the Android runtime (Mono.Android): the Android.Runtime members that the bindings
// call. Strings, arrays, lists and maps are marshalled over JNI for real.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.All)]
	public sealed class RegisterAttribute : Attribute {
		/// <summary>
		/// Both constructors drop their arguments: Mono.Android's RegisterAttribute keeps them as
		/// Name, Signature and Connector, but nothing can be read back from the attribute here.
		/// </summary>
		public RegisterAttribute (string name) {}

		public RegisterAttribute (string name, string signature, string connector) {}

		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer,
		TransferLocalRef,
		TransferGlobalRef,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// The same delegate is handed back. Mono.Android's CreateDelegate instead wraps it so that
		/// a managed exception thrown in a callback is passed on to Java, which does not happen
		/// here.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv {
		internal static readonly JniPeerMembers ArrayList = new XAPeerMembers ("java/util/ArrayList", typeof (JavaList<>));
		internal static readonly JniPeerMembers HashMap = new XAPeerMembers ("java/util/HashMap", typeof (JavaDictionary<,>));
		internal static readonly JniPeerMembers Map = new XAPeerMembers ("java/util/Map", typeof (IDictionary<,>));
		static readonly JniPeerMembers collection = new XAPeerMembers ("java/util/Collection", typeof (ICollection<>));

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Jni.NewString (text);

		// UTF-16 both ways, as Java strings are.
		public static string GetString (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			string text = Jni.GetString (handle);
			Release (handle, transfer);
			return text;
		}

		public static void DeleteLocalRef (IntPtr handle)
		{
			if (handle != IntPtr.Zero)
				Jni.DeleteLocalRef (handle);
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : Jni.NewLocalRef (value.Handle);

		// A Java int[] or float[], or an Object[] for Java objects.
		public static IntPtr NewArray<T> (T[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr result = typeof (T).IsPrimitive ? Jni.NewPrimitiveArray (array) : Jni.NewObjectArray (array.Length, Java.Lang.Object._members.Class);
			CopyArray (array, result);
			return result;
		}

		public static Array GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
		{
			if (handle == IntPtr.Zero)
				return null;
			Array result = Array.CreateInstance (elementType, Jni.GetArrayLength (handle));
			if (elementType.IsPrimitive)
				Jni.CopyRegion (handle, result, false);
			else
				for (int i = 0; i < result.Length; i++)
					result.SetValue (ToManaged (Jni.GetObjectArrayElement (handle, i), elementType), i);
			Release (handle, transfer);
			return result;
		}

		// Java to managed; an element that still wraps the same Java object is kept as it is.
		public static void CopyArray<T> (IntPtr source, T[] destination)
		{
			var items = (T[]) GetArray (source, JniHandleOwnership.DoNotTransfer, typeof (T));
			for (int i = 0; i < destination.Length; i++) {
				if (!(destination [i] is IJavaObject old && items [i] is IJavaObject now && Jni.IsSameObject (old.Handle, now.Handle)))
					destination [i] = items [i];
			}
		}

		public static void CopyArray<T> (T[] source, IntPtr destination)
		{
			if (typeof (T).IsPrimitive) {
				Jni.CopyRegion (destination, source, true);
				return;
			}
			for (int i = 0; i < source.Length; i++) {
				IntPtr item = ToJava (source [i]);
				Jni.SetObjectArrayElement (destination, i, item);
				DeleteLocalRef (item);
			}
		}

		// A new local reference for a string, a Java object or a list of strings.
		internal static IntPtr ToJava (object value) => value switch {
			null => IntPtr.Zero,
			string text => Jni.NewString (text),
			IJavaObject peer => Jni.NewLocalRef (peer.Handle),
			IList<string> list => JavaList<string>.ToLocalJniHandle (list),
			_ => throw new NotSupportedException (value.GetType ().FullName),
		};

		// Takes over the local reference.
		internal static object ToManaged (IntPtr handle, Type type) => type == typeof (string)
			? GetString (handle, JniHandleOwnership.TransferLocalRef)
			: Java.Lang.Object.GetObject (handle, JniHandleOwnership.TransferLocalRef, type);

		internal static unsafe IntPtr ToArray (IntPtr javaCollection) =>
			collection.InstanceMethods.InvokeObject ("toArray.()[Ljava/lang/Object;", javaCollection, null);
	}

	public class JavaList<T> : List<T> {
		// A java.util.ArrayList.
		public static unsafe IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			IntPtr list = JNIEnv.ArrayList.InstanceMethods.New ("()V", null);
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			for (int i = 0; i < items.Count; i++) {
				IntPtr item = JNIEnv.ToJava (items [i]);
				args [0] = new JniArgumentValue (i);
				args [1] = new JniArgumentValue (item);
				JNIEnv.ArrayList.InstanceMethods.InvokeVoid ("add.(ILjava/lang/Object;)V", list, args);
				JNIEnv.DeleteLocalRef (item);
			}
			return list;
		}

		public static JavaList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			// The Java collection is read once into a managed list. Mono.Android's JavaList wraps
			// the Java list itself, so a later change on either side is seen by the other there
			// but not here.
			var result = new JavaList<T> ();
			result.AddRange ((T[]) JNIEnv.GetArray (JNIEnv.ToArray (handle), JniHandleOwnership.TransferLocalRef, typeof (T)));
			JNIEnv.Release (handle, transfer);
			return result;
		}
	}

	public class JavaDictionary<K, V> : Dictionary<K, V> {
		// A java.util.HashMap.
		public static unsafe IntPtr ToLocalJniHandle (IDictionary<K, V> items)
		{
			if (items == null)
				return IntPtr.Zero;
			IntPtr map = JNIEnv.HashMap.InstanceMethods.New ("()V", null);
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			foreach (KeyValuePair<K, V> item in items) {
				IntPtr key = JNIEnv.ToJava (item.Key);
				IntPtr value = JNIEnv.ToJava (item.Value);
				args [0] = new JniArgumentValue (key);
				args [1] = new JniArgumentValue (value);
				JNIEnv.DeleteLocalRef (JNIEnv.HashMap.InstanceMethods.InvokeObject ("put.(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", map, args));
				JNIEnv.DeleteLocalRef (key);
				JNIEnv.DeleteLocalRef (value);
			}
			return map;
		}

		// Reads the map's entries in its own key order.
		public static unsafe JavaDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			// As with JavaList, the entries are a one-time copy, unlike Mono.Android's
			// JavaDictionary, which stays backed by the Java map.
			var result = new JavaDictionary<K, V> ();
			IntPtr keySet = JNIEnv.Map.InstanceMethods.InvokeObject ("keySet.()Ljava/util/Set;", handle, null);
			IntPtr keys = JNIEnv.ToArray (keySet);
			JNIEnv.DeleteLocalRef (keySet);
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			for (int i = 0, n = Jni.GetArrayLength (keys); i < n; i++) {
				IntPtr key = Jni.GetObjectArrayElement (keys, i);
				args [0] = new JniArgumentValue (key);
				IntPtr value = JNIEnv.Map.InstanceMethods.InvokeObject ("get.(Ljava/lang/Object;)Ljava/lang/Object;", handle, args);
				result [(K) JNIEnv.ToManaged (key, typeof (K))] = (V) JNIEnv.ToManaged (value, typeof (V));
			}
			JNIEnv.DeleteLocalRef (keys);
			JNIEnv.Release (handle, transfer);
			return result;
		}
	}
}
