using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    /// <summary>
    /// The button a dialog was closed with. A dialog has up to three buttons; the names below are
    /// the ones callers use for the first, second and third button. None: closed without a button
    /// (back).
    /// </summary>
    public enum DialogButtonType
    {
        None = 0,

        First = 1,
        OK = First, Ok = First, Okay = First, Yes = First, Da = First, Positive = First, Affirmative = First,
        Button1 = First, Primary = First, PrimaryOK = First, Left = First, Accept = First, ACCEPT = First,
        Confirm = First, Action = First, Action1 = First, OK2 = First, OK3 = First, OK_Save = First,
        Save = First, SAVE = First, Salvează = First, SaveChanges = First, Default = First, Finalize = First,
        Custom = First, Custom1 = First,

        Second = 2,
        No = Second, Negative = Second, Secondary = Second, Right = Second, Option2 = Second,
        Delete = Second, Ștergere = Second, Destructive = Second, Add = Second, New = Second, Abort = Second,
        OK4 = Second, Action2 = Second,

        Third = 3,
        Cancel = Third, CANCEL = Third, Renunță = Third, Neutral = Third, Button3 = Third, Configurari = Third
    }

    /// <summary>
    /// The icon a dialog shows in its header: one glyph of the "Icons" font. A Fonts glyph converts
    /// to it, and it converts back to its glyph.
    /// </summary>
    public class DialogIcon
    {
        public DialogIcon(string glyph)
        {
            Glyph = glyph;
        }

        public string Glyph { get; }

        public static implicit operator DialogIcon(string glyph) => new DialogIcon(glyph);

        public static implicit operator string(DialogIcon icon) => icon?.Glyph;

        public override string ToString() => Glyph;

        public static readonly DialogIcon None = new DialogIcon(string.Empty);
        public static readonly DialogIcon Question = Fonts.Question;
        public static readonly DialogIcon Information = Fonts.Info;
        public static readonly DialogIcon Info = Fonts.Info;
        public static readonly DialogIcon Error = Fonts.Error;
        public static readonly DialogIcon Warning = Fonts.Warning;
        public static readonly DialogIcon Success = Fonts.Success;
        public static readonly DialogIcon Confirm = Fonts.CircleOK;
        public static readonly DialogIcon Select = Fonts.Selection;
        public static readonly DialogIcon Search = Fonts.Search;
        public static readonly DialogIcon List = Fonts.List;
        public static readonly DialogIcon Add = Fonts.CirclePlus;
        public static readonly DialogIcon Edit = Fonts.Edit;
        public static readonly DialogIcon EDIT = Fonts.Edit;
        public static readonly DialogIcon Editing = Fonts.Edit;
        public static readonly DialogIcon Input = Fonts.Edit;
        public static readonly DialogIcon Number = Fonts.Number;
        public static readonly DialogIcon Cantitate = Fonts.Number;
        public static readonly DialogIcon Boxes = Fonts.Boxes;
        public static readonly DialogIcon Stock = Fonts.Boxes;
        public static readonly DialogIcon CartMinus = Fonts.CartMinus;
        public static readonly DialogIcon AdjustmentMotivation = Fonts.Notes;
        public static readonly DialogIcon KeyLock = Fonts.Lock;
        public static readonly DialogIcon Locked = Fonts.Lock;
        public static readonly DialogIcon DatabaseConnection = Fonts.Database;
        public static readonly DialogIcon NetworkPing = Fonts.NetworkPing;
        public static readonly DialogIcon Message = Fonts.Message;
    }

    /// <summary>
    /// A dialog button: the result it closes the dialog with and its text. A plain string is a
    /// button whose result is given by its position (first, second, third).
    /// </summary>
    public class DialogButton
    {
        public DialogButton(DialogButtonType type, string text)
        {
            Type = type;
            Text = text;
        }

        public DialogButton(DialogButtonType type, string text, Color backgroundColor, Color textColor) : this(type, text)
        {
            BackgroundColor = backgroundColor;
            TextColor = textColor;
        }

        public DialogButtonType Type { get; set; }
        public string Text { get; set; }
        public Color BackgroundColor { get; set; } = Color.Default;
        public Color TextColor { get; set; } = Color.Default;

        public static implicit operator DialogButton(string text) => new DialogButton(DialogButtonType.None, text);
        public static implicit operator DialogButton((DialogButtonType type, string text) b) => new DialogButton(b.type, b.text);
        public static implicit operator DialogButton((DialogButtonType type, string text, Color background, Color textColor) b) => new DialogButton(b.type, b.text, b.background, b.textColor);
    }

    /// <summary>
    /// What a progress dialog's work ended with: the button result to close with, or null to stay
    /// open (a message or error is shown and the user picks a button).
    /// </summary>
    public class DoResult
    {
        public DoResult() : this(DialogButtonType.First)
        {
        }

        public DoResult(DialogButtonType? result)
        {
            Result = result;
        }

        public DialogButtonType? Result { get; }
    }
}
