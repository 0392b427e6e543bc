// Stand-in for Xamarin.CommunityToolkit: XCT.Init, the XAML namespace
// http://xamarin.com/schemas/2020/toolkit, CornerRadiusEffect, IsNotNullOrEmptyConverter and the
// ImageResource markup extension (an ImageSource from an embedded resource of the app's assembly).
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Effects")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Converters")]
[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Extensions")]

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>Loads the toolkit's assembly, so its XAML types resolve; there is nothing else to set up.</summary>
        public static void Init()
        {
        }
    }
}

namespace Xamarin.CommunityToolkit.ObjectModel
{
    // The app imports this namespace without using a type of it.
    internal static class NamespaceAnchor
    {
    }
}

namespace Xamarin.CommunityToolkit.Effects
{
    /// <summary>Rounds an element's corners: the attached value adds the effect to the element, and clearing it removes it.</summary>
    public class CornerRadiusEffect : RoutingEffect
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.CreateAttached("CornerRadius", typeof(CornerRadius), typeof(CornerRadiusEffect), default(CornerRadius),
                                            propertyChanged: OnCornerRadiusChanged);

        public CornerRadiusEffect() : base("Xamarin.CommunityToolkit.CornerRadiusEffect") { }

        public static CornerRadius GetCornerRadius(BindableObject bindable) => (CornerRadius)bindable.GetValue(CornerRadiusProperty);

        public static void SetCornerRadius(BindableObject bindable, CornerRadius value) => bindable.SetValue(CornerRadiusProperty, value);

        static void OnCornerRadiusChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is VisualElement element))
                return;
            for (int i = element.Effects.Count - 1; i >= 0; i--)
                if (element.Effects[i] is CornerRadiusEffect)
                    element.Effects.RemoveAt(i);
            if ((CornerRadius)newValue != default)
                element.Effects.Add(new CornerRadiusEffect());
        }
    }
}

namespace Xamarin.CommunityToolkit.Converters
{
    /// <summary>True for a value that is neither null nor an empty (or blank) string.</summary>
    public class IsNotNullOrEmptyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is string s ? !string.IsNullOrWhiteSpace(s) : value != null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotImplementedException();
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    [ContentProperty(nameof(Id))]
    public class ImageResourceExtension : IMarkupExtension<ImageSource>
    {
        public string Id { get; set; }

        public ImageSource ProvideValue(IServiceProvider serviceProvider)
            => Id == null ? null : ImageSource.FromResource(Id, Application.Current?.GetType().Assembly);

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
