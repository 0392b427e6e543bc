// Stand-in for the renderers of Xamarin.Forms.Platform.Android: headless native views behind
// Forms elements. A renderer is made the first time an element's renderer is asked for (or when a
// page showing the element appears, for elements whose renderer an assembly exports); the entry
// renderer keeps its native text and the Entry's text the same both ways.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;
using AColor = Android.Graphics.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Entry), typeof(Xamarin.Forms.Platform.Android.EntryRenderer))]

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }

        AView View { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; }

        public TElement OldElement { get; }
    }

    public abstract class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context) { }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null)
                old.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null)
                element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
        protected ViewRenderer() : base(Forms.Context) { }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => default;

        /// <summary>
        /// This stub only stores the control; the real ViewRenderer also adds it as a child of the
        /// renderer's view group, so here Control never joins the view tree.
        /// </summary>
        protected void SetNativeControl(TNativeView control) => Control = control;
    }

    /// <summary>The native view of an element whose type no assembly exports a renderer for.</summary>
    internal sealed class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(Context context) : base(context) { }
    }

    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(Context context) : base(context) { }
    }

    /// <summary>
    /// This stub mirrors only Text between the Entry and its FormsEditText; the real EntryRenderer
    /// also maps placeholder, colours, font, keyboard and the Entry's other properties.
    /// </summary>
    public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
    {
        bool updating;

        public EntryRenderer(Context context) : base(context) { }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            if (Control == null)
            {
                SetNativeControl(CreateNativeControl());
                Control.AfterTextChanged += (s, a) => TextFromControl();
            }
            TextToControl();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Entry.TextProperty.PropertyName)
                TextToControl();
        }

        void TextToControl()
        {
            var text = Element.Text ?? string.Empty;
            if (updating || Control.Text == text)
                return;
            Control.Text = text;
            TextFromControl();
        }

        void TextFromControl()
        {
            if (updating || Element == null || (Element.Text ?? string.Empty) == Control.Text)
                return;
            updating = true;
            try
            {
                ((IElementController)Element).SetValueFromRenderer(Entry.TextProperty, Control.Text);
            }
            finally
            {
                updating = false;
            }
        }
    }

    public static class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        static readonly List<object> openDialogs = new List<object>();

        /// <summary>The alerts, action sheets and prompts shown and not yet answered (AlertArguments, ActionSheetArguments, PromptArguments), oldest first.</summary>
        public static IReadOnlyList<object> OpenDialogs
        {
            get
            {
                lock (openDialogs)
                    return openDialogs.ToArray();
            }
        }

        internal static void Open(object dialog, Task answered, string text)
        {
            Console.WriteLine("[Xamarin.Forms] dialog: " + text);
            lock (openDialogs)
                openDialogs.Add(dialog);
            answered.ContinueWith(_ =>
            {
                lock (openDialogs)
                    openDialogs.Remove(dialog);
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>The element's renderer, made now if it has none yet.</summary>
        public static IVisualElementRenderer GetRenderer(VisualElement element)
        {
            // The real Platform.GetRenderer returns null for an element that has no renderer set
            // on it; this stub instead creates a renderer and stores it on the first request.
            if (element == null)
                return null;
            lock (renderers)
            {
                if (!renderers.TryGetValue(element, out var renderer))
                    renderers.Add(element, renderer = CreateRendererWithContext(element, Forms.Context));
                return renderer;
            }
        }

        public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer)
        {
            lock (renderers)
                renderers.AddOrUpdate(element, renderer);
        }

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            SetPlatformEnabled(element);
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context) ?? new DefaultRenderer(context);
            renderer.SetElement(element);
            return renderer;
        }

        /// <summary>
        /// Marks the element and the elements under it as on a platform (what makes a page's
        /// DisplayAlert reach the platform), and makes the renderers an assembly exports for them.
        /// </summary>
        internal static void Attach(Element root)
        {
            foreach (var element in new[] { root }.Concat(((IElementController)root).Descendants()))
                if (element is VisualElement ve)
                {
                    SetPlatformEnabled(ve);
                    if (Registrar.Registered.GetHandlerTypeForObject(ve) != null)
                        GetRenderer(ve);
                }
        }

        static void SetPlatformEnabled(VisualElement element) => element.IsPlatformEnabled = true;
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self)
            => new AColor((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G), (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));
    }
}
