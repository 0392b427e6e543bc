/*
 * Exposes the Java FailableConsumer type's static nop call to .NET: Nop invokes it over JNI and
 * wraps the returned reference as an IFailableConsumer.
 */
namespace Org.Apache.Commons.Lang3.Function
{

	// Metadata.xml XPath class reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableConsumer']"
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableConsumer", DoNotGenerateAcw=true)]
	public abstract class FailableConsumer : global::Java.Lang.Object {

		/// <summary>
		/// The internal constructor keeps code outside the assembly from deriving from this
		/// abstract class.
		/// </summary>
		internal FailableConsumer ()
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/class[@name='FailableConsumer']/method[@name='nop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nop", "()Lorg/apache/commons/lang3/function/FailableConsumer;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T","E extends java.lang.Throwable"})]
		public unsafe static global::Org.Apache.Commons.Lang3.Function.IFailableConsumer Nop ()
		{
			try {
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("nop.()Lorg/apache/commons/lang3/function/FailableConsumer;", null);
				// The wrapper takes ownership of the local reference returned by nop.
				return global::Java.Lang.Object.GetObject<global::Org.Apache.Commons.Lang3.Function.IFailableConsumer> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this type for the static call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/apache/commons/lang3/function/FailableConsumer", typeof (FailableConsumer));
	}

	/// <summary>
	/// Naming this type is a compile error because Obsolete has its error flag set; the private
	/// constructor also prevents instances.
	/// </summary>
	[global::Android.Runtime.Register ("org/apache/commons/lang3/function/FailableConsumer", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'FailableConsumer' type. This type will be removed in a future release.", true)]
	public abstract class FailableConsumerConsts : global::Org.Apache.Commons.Lang3.Function.FailableConsumer {
		private FailableConsumerConsts ()
		{
		}
	}
}
