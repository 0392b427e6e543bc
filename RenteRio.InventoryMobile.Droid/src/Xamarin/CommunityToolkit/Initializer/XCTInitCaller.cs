// ReSharper disable once CheckNamespace
namespace Xamarin.CommunityToolkit.Initializer;

/// <summary>
/// Wraps the toolkit's static Init in an instance method so a caller can invoke it without naming
/// the toolkit type.
/// </summary>
internal sealed class XCTInitCaller
{
    public void CallInit()
    {
        Xamarin.CommunityToolkit.Helpers.XCT.Init();
    }
}
