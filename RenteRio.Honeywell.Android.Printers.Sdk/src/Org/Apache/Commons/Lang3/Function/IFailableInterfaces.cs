using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Apache.Commons.Lang3.Function
{
	// The org.apache.commons.lang3.function interfaces below declare the same single method as the
	// deprecated ones nested in Functions (Functions.IFailable*), so each takes its member from there.
	// FailableBooleanSupplier has no counterpart in Functions and declares its own.

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableBiConsumer']"
	[Register("org/apache/commons/lang3/function/FailableBiConsumer", "", "Org.Apache.Commons.Lang3.Function.IFailableBiConsumerInvoker")]
	[JavaTypeParameters (new string [] {"T", "U", "E extends java.lang.Throwable"})]
	public interface IFailableBiConsumer : global::Org.Apache.Commons.Lang3.Functions.IFailableBiConsumer
	{
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableBiFunction']"
	[Register("org/apache/commons/lang3/function/FailableBiFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableBiFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "U", "R", "E extends java.lang.Throwable"})]
	public interface IFailableBiFunction : global::Org.Apache.Commons.Lang3.Functions.IFailableBiFunction
	{
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableBiPredicate']"
	[Register("org/apache/commons/lang3/function/FailableBiPredicate", "", "Org.Apache.Commons.Lang3.Function.IFailableBiPredicateInvoker")]
	[JavaTypeParameters (new string [] {"T", "U", "E extends java.lang.Throwable"})]
	public interface IFailableBiPredicate : global::Org.Apache.Commons.Lang3.Functions.IFailableBiPredicate
	{
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableCallable']"
	[Register("org/apache/commons/lang3/function/FailableCallable", "", "Org.Apache.Commons.Lang3.Function.IFailableCallableInvoker")]
	[JavaTypeParameters (new string [] {"V", "E extends java.lang.Throwable"})]
	public interface IFailableCallable : global::Org.Apache.Commons.Lang3.Functions.IFailableCallable
	{
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableConsumer']"
	[Register("org/apache/commons/lang3/function/FailableConsumer", "", "Org.Apache.Commons.Lang3.Function.IFailableConsumerInvoker")]
	[JavaTypeParameters (new string [] {"T", "E extends java.lang.Throwable"})]
	public interface IFailableConsumer : global::Org.Apache.Commons.Lang3.Functions.IFailableConsumer
	{
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableFunction']"
	[Register("org/apache/commons/lang3/function/FailableFunction", "", "Org.Apache.Commons.Lang3.Function.IFailableFunctionInvoker")]
	[JavaTypeParameters (new string [] {"T", "R", "E extends java.lang.Throwable"})]
	public interface IFailableFunction : global::Org.Apache.Commons.Lang3.Functions.IFailableFunction
	{
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableBooleanSupplier']"
	[Register("org/apache/commons/lang3/function/FailableBooleanSupplier", "", "Org.Apache.Commons.Lang3.Function.IFailableBooleanSupplierInvoker")]
	[JavaTypeParameters (new string [] {"E extends java.lang.Throwable"})]
	public interface IFailableBooleanSupplier : IJavaObject, IJavaPeerable
	{
		bool AsBoolean {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.apache.commons.lang3.function']/interface[@name='FailableBooleanSupplier']/method[@name='getAsBoolean' and count(parameter)=0]"
			[Register ("getAsBoolean", "()Z", "GetGetAsBooleanHandler:Org.Apache.Commons.Lang3.Function.IFailableBooleanSupplierInvoker, RenteRio.Honeywell.Android.Printers.Sdk")]
			get;
		}
	}
}
