/*
 * Wraps the Community Toolkit's XCT.Init call in an instance method that is hidden from
 * IntelliSense.
 */
using System.ComponentModel;
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class XCTInitCaller
    {
        public void CallInit()
        {
            XCT.Init();
        }
    }
}
