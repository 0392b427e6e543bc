/*
 * Turns an image file name into an ImageSource by searching the embedded resources of the loaded
 * assemblies; XAML calls reach FromName through ProvideValue.
 */
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.XamarinForms.Extensions
{
    /// <summary>
    /// An image embedded in one of the loaded assemblies, found by its file name (the end of the
    /// resource name), e.g. {ImageResource ImageName=searchicon.png}.
    /// </summary>
    [ContentProperty(nameof(ImageName))]
    public class ImageResource : IMarkupExtension<ImageSource>
    {
        public string ImageName { get; set; }

        public ImageSource ProvideValue(IServiceProvider serviceProvider)
        {
            return FromName(ImageName);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }

        public static ImageSource FromName(string imageName)
        {
            // A null or empty name returns null before any assembly is scanned.
            if (string.IsNullOrEmpty(imageName))
                return null;

            // Dynamic assemblies are skipped because they cannot list manifest resources.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                // The leading dot keeps "icon.png" from matching "App.searchicon.png" while still
                // matching "App.Images.icon.png", ignoring case. The first match in the first
                // assembly wins.
                var name = assembly.GetManifestResourceNames()
                    .FirstOrDefault(n => n.EndsWith("." + imageName, StringComparison.OrdinalIgnoreCase) || n == imageName);
                if (name != null)
                    return ImageSource.FromResource(name, assembly);
            }

            return null;
        }
    }
}
