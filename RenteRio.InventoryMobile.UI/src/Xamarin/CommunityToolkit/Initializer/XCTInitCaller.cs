/*
 * Calls XCT.Init to initialize the Xamarin Community Toolkit helpers.
 */
namespace Xamarin.CommunityToolkit.Initializer
{
  using Xamarin.CommunityToolkit.Helpers;

  internal sealed class XCTInitCaller
  {
    public void CallInit()
    {
      XCT.Init();
    }
  }
}
