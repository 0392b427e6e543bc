using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Apache.Commons.Lang3.Function
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongConsumer']"
	[Register("org/apache/commons/lang3/function/FailableLongConsumer", "", "Org.Apache.Commons.Lang3.Function.IFailableLongConsumerInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableLongConsumer : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableLongConsumer']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("accept", "(J)V", "GetAccept_JHandler:Org.Apache.Commons.Lang3.Function.IFailableLongConsumerInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
		void Accept (long p0);
	}
}
