/*
 * Maps the Java annotation named below to a .NET attribute with no members.
 */
using System;
using Android.Runtime;

namespace Org.Apache.Commons.Lang3.Builder
{
	[Annotation ("org.apache.commons.lang3.builder.EqualsExclude")]
	public class EqualsExcludeAttribute : Attribute
	{
		public EqualsExcludeAttribute ()
		{
		}
	}
}
