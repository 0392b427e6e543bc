/*
 * A ContentView that wraps a single Image. Every bindable property is registered with a change
 * callback that calls Update. Update reapplies the source, size and aspect to the Image together,
 * so whichever property changes, the image reflects all current values. IconToColorFilter is a
 * XAML markup extension: it looks up the same embedded image from the IconSvg it is applied to.
 */
using System;
using RenteRio.XamarinForms.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.XamarinForms.Icons
{
    /// <summary>
    /// An icon image sized ImageWidth x ImageHeight. ImageName names an embedded image (without
    /// ".png"); ImageSource, when set, is shown instead.
    /// </summary>
    public class IconSvg : ContentView
    {
        /// <summary>
        /// ImageName holds the resource name without the ".png" extension, which Update appends.
        /// </summary>
        public static readonly BindableProperty ImageNameProperty = Create(nameof(ImageName), typeof(string), null);
        public static readonly BindableProperty ImageSourceProperty = Create(nameof(ImageSource), typeof(ImageSource), null);
        /// <summary>
        /// Default size is 24 x 24.
        /// </summary>
        public static readonly BindableProperty ImageWidthProperty = Create(nameof(ImageWidth), typeof(double), 24d);
        public static readonly BindableProperty ImageHeightProperty = Create(nameof(ImageHeight), typeof(double), 24d);
        public static readonly BindableProperty ColorProperty = Create(nameof(Color), typeof(Color), Color.Default);
        public static readonly BindableProperty AspectProperty = Create(nameof(Aspect), typeof(Aspect), Aspect.AspectFit);

        /// <summary>
        /// The only child; all properties are forwarded to it.
        /// </summary>
        readonly Image _image = new Image();

        public IconSvg()
        {
            // Update runs once here because default values do not raise the change callback, so
            // without this call the Image would keep its own defaults.
            Content = _image;
            Update();
        }

        /// <summary>
        /// Registers each property on IconSvg with Update as its change callback, so a new property
        /// added through this helper takes part in the refresh automatically.
        /// </summary>
        static BindableProperty Create(string name, Type type, object defaultValue)
        {
            return BindableProperty.Create(name, type, typeof(IconSvg), defaultValue, propertyChanged: (b, o, n) => ((IconSvg)b).Update());
        }

        public string ImageName { get => (string)GetValue(ImageNameProperty); set => SetValue(ImageNameProperty, value); }
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        public double ImageWidth { get => (double)GetValue(ImageWidthProperty); set => SetValue(ImageWidthProperty, value); }
        public double ImageHeight { get => (double)GetValue(ImageHeightProperty); set => SetValue(ImageHeightProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }

        void Update()
        {
            // A set ImageSource always wins over ImageName. A null ImageName is passed on as null
            // rather than becoming ".png".
            _image.Source = ImageSource ?? ImageResource.FromName(ImageName == null ? null : ImageName + ".png");
            _image.WidthRequest = ImageWidth;
            _image.HeightRequest = ImageHeight;
            _image.Aspect = Aspect;
        }
    }

    /// <summary>
    /// The image of the IconSvg it is set on, looked up from that icon's ImageName.
    /// </summary>
    public class IconToColorFilter : IMarkupExtension<ImageSource>
    {
        /// <summary>
        /// Returns null when there is no service provider, the target is not an IconSvg, or its
        /// ImageName is null.
        /// </summary>
        public ImageSource ProvideValue(IServiceProvider serviceProvider)
        {
            var target = serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            var icon = target?.TargetObject as IconSvg;
            // ImageName is read once, when the markup is evaluated; a later change to ImageName
            // does not reach the value returned here.
            return icon?.ImageName == null ? null : ImageResource.FromName(icon.ImageName + ".png");
        }

        /// <summary>
        /// The non-generic interface member forwards to the typed version.
        /// </summary>
        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
