// Stand-in for Android.Widget, Android.Text and Android.Text.Method (Mono.Android): headless text
// views that keep their text, selection and input settings and raise AfterTextChanged when the
// text changes; toasts, which have no screen here, are written to the console.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = string.Empty;

        public TextView(Context context) : base(context) { }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        /// <summary>Setting the text puts the caret at its end and tells the AfterTextChanged listeners.</summary>
        public string Text
        {
            get => text;
            set
            {
                text = value ?? string.Empty;
                SelectionStart = SelectionEnd = text.Length;
                // Listeners get a fixed copy of the new text, unlike Android, where
                // afterTextChanged receives the view's own editable text, which listeners can
                // change in place.
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(text)));
            }
        }

        public int SelectionStart { get; private set; }

        public int SelectionEnd { get; private set; }

        public InputTypes InputType { get; set; }

        /// <summary>
        /// The listener is only stored: nothing is typed in this stub, so nothing is filtered,
        /// while on Android the key listener decides which typed keys reach the text.
        /// </summary>
        public IKeyListener KeyListener { get; set; }

        public ActionMode.ICallback CustomSelectionActionModeCallback { get; set; }

        protected void Select(int start, int stop)
        {
            if (start < 0 || stop < 0 || start > text.Length || stop > text.Length)
                throw new IndexOutOfRangeException($"setSpan ({start} ... {stop}) ends beyond length {text.Length}");
            SelectionStart = start;
            SelectionEnd = stop;
        }

        sealed class Editable : IEditable
        {
            readonly string value;

            public Editable(string value) { this.value = value; }

            public override string ToString() => value;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public void SetSelection(int start, int stop) => Select(start, stop);

        public void SetSelection(int index) => Select(index, index);
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast
    {
        Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public ToastLength Duration { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text, duration);

        public void Show() => Console.WriteLine("[Toast] " + Text);
    }

    public class ArrayAdapter<T>
    {
        readonly List<T> objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            Context = context;
            TextViewResourceId = textViewResourceId;
            this.objects = new List<T>(objects);
        }

        public Context Context { get; }

        public int TextViewResourceId { get; }

        public int DropDownViewResource { get; private set; }

        public int Count => objects.Count;

        public T GetItem(int position) => objects[position];

        public void SetDropDownViewResource(int resource) => DropDownViewResource = resource;
    }
}

namespace Android.Text
{
    public interface IEditable
    {
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }

        public IEditable Editable { get; }
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        NumberFlagSigned = 4096, NumberFlagDecimal = 8192, TextVariationPassword = 128
    }
}

namespace Android.Text.Method
{
    public interface IKeyListener
    {
    }

    /// <summary>Accepts only the given characters as typed input.</summary>
    public class DigitsKeyListener : IKeyListener
    {
        DigitsKeyListener(string accepted) { Accepted = accepted; }

        public string Accepted { get; }

        public static DigitsKeyListener GetInstance(string accepted) => new DigitsKeyListener(accepted);
    }
}
