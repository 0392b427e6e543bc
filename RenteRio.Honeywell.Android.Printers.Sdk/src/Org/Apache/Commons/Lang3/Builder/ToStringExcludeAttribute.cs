/*
 * Defines a marker attribute with no members or behavior.
 */
namespace Org.Apache.Commons.Lang3.Builder
{
    /// <summary>
    /// Links this .NET attribute to the named Java annotation type.
    /// </summary>
    [global::Android.Runtime.Annotation("org.apache.commons.lang3.builder.ToStringExclude")]
    public class ToStringExcludeAttribute : global::System.Attribute
    {

    }
}
