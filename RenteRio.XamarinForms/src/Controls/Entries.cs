/*
 * Entry and SearchBar subclasses that react to their own TextChanged events. EntryEx and
 * NumericEntry undo an edit by writing the old text back to Text, which raises TextChanged again,
 * so every check must also accept the restored text. EntryEx also rewrites the text in one letter
 * case. SearchBarEx keeps one pending cancellation source shared by all of its handler calls, so
 * each keystroke cancels the previous wait and only a wait that runs to the end executes the
 * command.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// Selects how EntryEx rewrites its text; None keeps the text as typed.
    /// </summary>
    public enum LettersCase
    {
        None,
        Upper,
        Lower
    }

    /// <summary>
    /// An entry that keeps its text in one letter case and, with a RegexPattern, refuses an edit
    /// whose text does not match it.
    /// </summary>
    public class EntryEx : Entry
    {
        public static readonly BindableProperty TextLettersCaseProperty =
            BindableProperty.Create(nameof(TextLettersCase), typeof(LettersCase), typeof(EntryEx), LettersCase.None);

        public static readonly BindableProperty RegexPatternProperty =
            BindableProperty.Create(nameof(RegexPattern), typeof(string), typeof(EntryEx), null);

        public EntryEx()
        {
            TextChanged += OnTextChanged;
        }

        public LettersCase TextLettersCase { get => (LettersCase)GetValue(TextLettersCaseProperty); set => SetValue(TextLettersCaseProperty, value); }
        public string RegexPattern { get => (string)GetValue(RegexPatternProperty); set => SetValue(RegexPatternProperty, value); }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var text = e.NewTextValue ?? string.Empty;

            // Empty text is always kept, so the field can be cleared even when the pattern needs
            // characters. Regex.IsMatch searches anywhere unless the pattern is anchored: "[0-9]"
            // accepts "a1".
            if (!string.IsNullOrEmpty(RegexPattern) && text.Length > 0 && !Regex.IsMatch(text, RegexPattern))
            {
                // This assignment raises TextChanged again with the old text, which passes because
                // it was kept before.
                Text = e.OldTextValue;
                return;
            }

            // Casing comes after the pattern check, so the pattern sees the text as typed: with
            // Upper and "^[A-Z]*$", typing "a" is refused rather than turned into "A".
            var cased = TextLettersCase == LettersCase.Upper ? text.ToUpper() : TextLettersCase == LettersCase.Lower ? text.ToLower() : text;
            // Text is written back only when casing changed it. The nested TextChanged then finds
            // cased equal to text and stops, so there is no endless loop.
            if (cased != text)
                Text = cased;
        }
    }

    /// <summary>
    /// An entry with rounded corners (drawn by the platform renderer).
    /// </summary>
    public class EntryRounded : Entry
    {
    }

    /// <summary>
    /// A numeric entry: only text that is a number in the current culture (and matches RegexPattern,
    /// when set) is kept.
    /// </summary>
    public class NumericEntry : Entry
    {
        public static readonly BindableProperty RegexPatternProperty =
            BindableProperty.Create(nameof(RegexPattern), typeof(string), typeof(NumericEntry), null);

        public NumericEntry()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += (s, e) =>
            {
                var text = e.NewTextValue;
                // Empty text, a lone "-" and a lone decimal separator do not parse as numbers, but
                // they are kept so the user can go on to type "-5" or ".5" (the separator in
                // en-US).
                if (string.IsNullOrEmpty(text) || text == "-" || text == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                    return;

                // NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
                // white space, but no group separators: "1,000" is refused in en-US, while "1e3"
                // is kept.
                bool number = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out _);
                if (!number || (!string.IsNullOrEmpty(RegexPattern) && !Regex.IsMatch(text, RegexPattern)))
                    Text = e.OldTextValue;
            };
        }

        public string RegexPattern { get => (string)GetValue(RegexPatternProperty); set => SetValue(RegexPatternProperty, value); }
    }

    /// <summary>
    /// A numeric entry with a border.
    /// </summary>
    public class NumericEntryEx : NumericEntry
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(NumericEntryEx), Color.Default);

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

        public void FocusNumericEntry()
        {
            Focus();
        }
    }

    /// <summary>
    /// A search bar that runs TextChangedDelayedCommand with the text once the user has stopped
    /// typing for Delay milliseconds.
    /// </summary>
    public class SearchBarEx : SearchBar
    {
        public static readonly BindableProperty TextChangedDelayedCommandProperty =
            BindableProperty.Create(nameof(TextChangedDelayedCommand), typeof(ICommand), typeof(SearchBarEx), null);

        /// <summary>
        /// Source for the most recent wait; each text change replaces it.
        /// </summary>
        CancellationTokenSource _pending;

        public SearchBarEx()
        {
            TextChanged += OnTextChanged;
        }

        public ICommand TextChangedDelayedCommand { get => (ICommand)GetValue(TextChangedDelayedCommandProperty); set => SetValue(TextChangedDelayedCommandProperty, value); }

        /// <summary>
        /// Wait in milliseconds. This is a plain property, not a bindable one.
        /// </summary>
        public int Delay { get; set; } = 500;

        async void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Cancelling makes the earlier call's Task.Delay throw, so that call returns without
            // running the command. Typing "a" and then "b" within 500 ms runs the command once,
            // with "ab".
            _pending?.Cancel();
            // The local copy keeps this call's token even after a later change replaces _pending.
            var pending = _pending = new CancellationTokenSource();

            try
            {
                await Task.Delay(Delay, pending.Token);
            }
            catch (TaskCanceledException)
            {
                return;
            }

            // The text of this change is the latest text, since any newer change would have
            // cancelled this wait.
            if (TextChangedDelayedCommand?.CanExecute(e.NewTextValue) == true)
                TextChangedDelayedCommand.Execute(e.NewTextValue);
        }
    }
}
