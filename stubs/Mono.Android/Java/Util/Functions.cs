// Stand-in for Java.Util.Functions (Mono.Android runtime): the bindings of java.util.function's
// interfaces, named by the bindings as return types only.
using Android.Runtime;
using Java.Interop;

namespace Java.Util.Functions
{
	/// <summary>
	/// These interfaces are empty here; the Mono.Android bindings declare Accept, Apply, Test or
	/// Get.
	/// </summary>
	[Register ("java/util/function/BiConsumer")]
	public interface IBiConsumer : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/util/function/BiFunction")]
	public interface IBiFunction : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/util/function/BiPredicate")]
	public interface IBiPredicate : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/util/function/Consumer")]
	public interface IConsumer : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/util/function/Function")]
	public interface IFunction : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/util/function/Predicate")]
	public interface IPredicate : IJavaObject, IJavaPeerable
	{
	}

	[Register ("java/util/function/Supplier")]
	public interface ISupplier : IJavaObject, IJavaPeerable
	{
	}
}
