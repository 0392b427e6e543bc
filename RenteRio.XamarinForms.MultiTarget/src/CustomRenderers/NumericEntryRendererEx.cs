/*
 * Android renderer for NumericEntry. When the element's keyboard is Numeric, it limits typed
 * characters to digits and separators. It then rewrites each edit so the text holds at most one
 * decimal separator of the current culture, after an optional trim to a regex match.
 * OnElementChanged and Keyboard property changes both call ForceDecimal, which wires
 * AfterTextChanged. That handler writes the corrected text back under the ignoreChange flag and
 * restores the caret.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.MultiTarget;
using RenteRio.XamarinForms.MultiTarget.CustomRenderers;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(NumericEntry), typeof(NumericEntryRendererEx))]
namespace RenteRio.XamarinForms.MultiTarget.CustomRenderers
{
    public class NumericEntryRendererEx : EntryRenderer
    {
        /// <summary>
        /// Set while the handler writes Control.Text, because that write raises AfterTextChanged
        /// again; the flag makes the nested call return at once.
        /// </summary>
        bool ignoreChange;
        public NumericEntryRendererEx(Context ctx) : base(ctx) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // Drops the native EditText background drawable, so no platform underline or frame
                // is drawn.
                Control.SetBackground(null);
                ForceDecimal();
            }
        }

        /// <summary>
        /// Works on the whole text after every edit. Example with decimal separator ',' and group
        /// separator '.': '12.5' becomes '12,5', and '1.234,5' becomes '1234,5' with the caret
        /// moved one step left.
        /// </summary>
        void AfterTextChanged(object? sender, AfterTextChangedEventArgs? e)
        {
            if (ignoreChange || e == null)
                return;

            string text = e.Editable!.ToString()!;

            if (string.IsNullOrEmpty(text))
                return;


            NumericEntry? elem = Element as NumericEntry;

            if (!string.IsNullOrWhiteSpace(elem?.RegexPattern))
            {
                // Keeps only the first match of the element's pattern; no match yields an empty
                // string, and that is what gets written to the control.
                var match = Regex.Match(text, elem!.RegexPattern!);
                string val = match.Value;
                if (text != val)
                {
                    text = val;
                }
            }

            var initpos = Control.SelectionStart;
            var finalpos = Control.SelectionEnd;

            var decSeparator =  System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (decSeparator != ".")
            {
                var gpSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
                if (text.Contains(gpSeparator) || text.Contains("."))
                {
                    // A decimal separator already present means dots and group separators are
                    // stray and are deleted; otherwise they are taken as the decimal separator.
                    if (text.Contains(decSeparator))
                    {
                        text = text.Replace(gpSeparator, "").Replace(".", "");
                        initpos -= 1;
                    }
                    else
                    {
                        text = text.Replace(gpSeparator, decSeparator).Replace(".", decSeparator);
                    }
                }

                // With more than one decimal separator, the character just before the caret is cut
                // out: '12,5,' with the caret at 5 gives '12,5'.
                if (text.Count(s => s == decSeparator[0]) > 1)
                {
                    initpos -= 1;
                    text = text.Substring(0, initpos) + text.Substring(initpos + 1, text.Length - initpos - 1);
                }
            }
            

            ignoreChange = true;
            Control.Text = text;
            ignoreChange = false;

            // Both positions are clamped to the new length because removals can leave them past
            // the end.
            Control.SetSelection(initpos <= text.Length?initpos: text.Length
                                , finalpos <= text.Length ? finalpos : text.Length);
        }

        private void ForceDecimal()
        {
            // Detaching first keeps repeated calls from subscribing the handler twice; for other
            // keyboards the handler and selection callback stay detached.
            Control.AfterTextChanged -= AfterTextChanged;
            Control.CustomSelectionActionModeCallback = null;

            if (Element.Keyboard == Keyboard.Numeric)
            {

                Control.AfterTextChanged += AfterTextChanged;

                // From API 24 on, a callback whose OnCreateActionMode returns false stops the text
                // selection action menu from being shown.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                    Control.CustomSelectionActionModeCallback = new CustomActionMode();

                Control.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
                // Accepts digits, '.', and the culture's group and decimal separators;
                // AfterTextChanged then normalizes them.
                Control.KeyListener = DigitsKeyListener.GetInstance("0123456789." +
                                                                    System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator +
                                                                    System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                return;
            }
        }

        protected override void OnElementPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A Keyboard change runs the base handler, then reconfigures the control.
            if (e.PropertyName == "Keyboard")
            {
                base.OnElementPropertyChanged(sender, e);
                ForceDecimal();
                return;
            }
            base.OnElementPropertyChanged(sender, e);
        }

        class CustomActionMode : Android.Views.ActionMode.Callback2
        {
            public override bool OnActionItemClicked(ActionMode? mode, IMenuItem? item)
            {
                return false;
            }

            public override bool OnCreateActionMode(ActionMode? mode, IMenu? menu)
            {
                return false;
            }

            public override void OnDestroyActionMode(ActionMode? mode)
            {
            }

            public override bool OnPrepareActionMode(ActionMode? mode, IMenu? menu)
            {
                return false;
            }
        }
    }
}
