// Stand-in for Java.Interop.JavaTypeParametersAttribute (Java.Interop runtime): records the Java
// generic parameters of a bound member.
using System;

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public string [] TypeParameters { get; }

		public JavaTypeParametersAttribute (string [] typeParameters)
		{
			TypeParameters = typeParameters;
		}
	}
}
