// Stand-in for the Android runtime (Mono.Android): the Java.Interop members that the bindings
// call, each doing its JNI work for real through Jni.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {
	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle) { Handle = handle; }

		public IntPtr Handle { get; }
	}

	// The 8-byte jvalue.
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] readonly IntPtr l;
		[FieldOffset (0)] readonly int i;

		/// <summary>
		/// Only IntPtr and int arguments can be built here, whereas Java.Interop's JniArgumentValue
		/// also has constructors for the other primitive types and for object references.
		/// </summary>
		public JniArgumentValue (IntPtr value) { i = 0; l = value; }

		public JniArgumentValue (int value) { l = IntPtr.Zero; i = value; }
	}

	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly ConcurrentDictionary<string, IntPtr> ids = new ConcurrentDictionary<string, IntPtr> ();

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		internal IntPtr Class => JniPeerType.PeerReference.Handle;

		// An id is "name.signature"; kind 33 is an instance method, 113 a static method and
		// 144 a static field (their GetXxxID indices).
		internal IntPtr Id (int kind, string encodedMember) =>
			ids.GetOrAdd (kind + encodedMember, _ => {
				int dot = encodedMember.IndexOf ('.');
				return Jni.GetMemberID (kind, Class, encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
			});
	}

	public sealed class JniType {
		readonly string name;
		IntPtr reference;

		internal JniType (string name) { this.name = name; }

		// A global reference to the class, found on first use.
		public JniObjectReference PeerReference {
			get {
				if (reference == IntPtr.Zero) {
					IntPtr local = Jni.FindClass (name);
					reference = Jni.NewGlobalRef (local);
					Jni.DeleteLocalRef (local);
				}
				return new JniObjectReference (reference);
			}
		}
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

		// An instance of this bound class, so a C# subclass gets its nearest bound Java class.
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
			new JniObjectReference (Jni.AllocObject (members.Class));

		public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) =>
			Construct (self.PeerReference.Handle, constructorSignature, parameters);

		internal void Construct (IntPtr self, string constructorSignature, JniArgumentValue* parameters) =>
			Jni.CallNonvirtualVoidMethod (self, members.Class, members.Id (33, "<init>." + constructorSignature), parameters);

		// A new instance, built by the constructor with that signature.
		internal IntPtr New (string constructorSignature, JniArgumentValue* parameters)
		{
			IntPtr self = Jni.AllocObject (members.Class);
			Construct (self, constructorSignature, parameters);
			return self;
		}

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
			new JniObjectReference (InvokeObject (encodedMember, self.PeerReference.Handle, parameters));

		internal IntPtr InvokeObject (string encodedMember, IntPtr self, JniArgumentValue* parameters) =>
			Jni.CallObjectMethod (self, members.Id (33, encodedMember), parameters);

		public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
			InvokeVoid (encodedMember, self.PeerReference.Handle, parameters);

		internal void InvokeVoid (string encodedMember, IntPtr self, JniArgumentValue* parameters) =>
			Jni.CallVoidMethod (self, members.Id (33, encodedMember), parameters);

		public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
			Jni.CallFloatMethod (self.PeerReference.Handle, members.Id (33, encodedMember), parameters);
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
			new JniObjectReference (Jni.CallStaticObjectMethod (members.Class, members.Id (113, encodedMember), parameters));
	}

	public sealed class JniStaticFields {
		readonly JniPeerMembers members;

		internal JniStaticFields (JniPeerMembers members) { this.members = members; }

		public JniObjectReference GetObjectValue (string encodedMember) =>
			new JniObjectReference (Jni.GetStaticObjectField (members.Class, members.Id (144, encodedMember)));
	}

	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages) {
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
			}
		}

		// Each mapping reads "java/type/Name:Managed.Type.Name".
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (string mapping in mappings) {
				if (mapping.StartsWith (javaType + ":", StringComparison.Ordinal))
					return mapping.Substring (javaType.Length + 1);
			}
			return null;
		}
	}
}
