/*
 * Android renderer for SwipeableCollectionItemView; its property-change handler asks parent views
 * not to intercept touch events while the element reports swiping.
 */
using Android.Content;
using Android.Views;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;

namespace RenteRio.XamarinForms.MultiTarget.Platforms
{
    public class SwipeableCollectionItemViewRenderer : ViewRenderer<SwipeableCollectionItemView, Android.Views.View>
    {

        private void CellGridViewRenderer_ElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Element.IsSwiping)
                RequestDisallowInterceptTouchEvent(true);
        }

    }
}
