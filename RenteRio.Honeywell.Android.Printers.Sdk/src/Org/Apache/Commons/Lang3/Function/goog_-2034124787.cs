/*
 * Exposes the Java interface's static nop factory to managed code through an abstract class that
 * only this assembly can subclass. It also declares an obsolete alias that no code can use.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3.Function {
	[Register ("org/apache/commons/lang3/function/FailableToIntFunction", DoNotGenerateAcw=true)]
	public abstract partial class FailableToIntFunction : Java.Lang.Object {
		internal FailableToIntFunction () {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableToIntFunction']/method[@name='nop' and count(parameter)=0]"
		[Register ("nop", "()Lorg/apache/commons/lang3/function/FailableToIntFunction;", "")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T","E extends java.lang.Throwable"})]
		public static unsafe global::Org.Apache.Commons.Lang3.Function.IFailableToIntFunction? Nop ()
		{
			try {
				// Calls the parameterless static Java method nop through the shared peer members.
				// TransferLocalRef makes the returned interface wrapper the owner of the local
				// reference it receives.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("nop.()Lorg/apache/commons/lang3/function/FailableToIntFunction;", null);
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableToIntFunction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/apache/commons/lang3/function/FailableToIntFunction", typeof (FailableToIntFunction));
	}

	[global::System.Obsolete ("Use the 'FailableToIntFunction' type. This type will be removed in a future release.", true)]
	[Register ("org/apache/commons/lang3/function/FailableToIntFunction", DoNotGenerateAcw=true)]
	public abstract partial class FailableToIntFunctionConsts : FailableToIntFunction {
		/// <summary>
		/// A private constructor on an abstract class leaves this alias with no possible instance.
		/// The obsolete attribute's error flag also turns any reference to it into a compile error.
		/// </summary>
		private FailableToIntFunctionConsts ()
		{
		}
	}
}
