// Stand-in for Android.Views and Android.Views.InputMethods (Mono.Android): headless views and
// windows that keep the state the app sets on them, key events as a hardware keyboard or a
// keyboard-wedge scanner sends them, action-mode callbacks and the soft-keyboard manager.
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;

namespace Android.Views
{
    public class View
    {
        sealed class WindowBinder : IBinder { }

        readonly IBinder windowToken = new WindowBinder();

        public View(Context context) { Context = context; }

        public Context Context { get; }

        public StatusBarVisibility SystemUiVisibility { get; set; }

        public Android.Graphics.Drawables.Drawable Background { get; private set; }

        public bool IsFocused { get; private set; }

        public IBinder WindowToken => windowToken;

        public bool RequestFocus()
        {
            IsFocused = true;
            return true;
        }

        public void SetBackground(Android.Graphics.Drawables.Drawable background) => Background = background;
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }

        public bool DisallowInterceptTouchEvent { get; private set; }

        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept) => DisallowInterceptTouchEvent = disallowIntercept;
    }

    public class WindowManagerLayoutParams
    {
        public WindowManagerFlags Flags { get; set; }
    }

    public class Window
    {
        internal Window(Context context) { DecorView = new ViewGroup(context); }

        public View DecorView { get; }

        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

        public Color StatusBarColor { get; set; }

        public void SetStatusBarColor(Color color) => StatusBarColor = color;

        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
    }

    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LightNavigationBar = 16, LayoutStable = 256,
        LayoutHideNavigation = 512, LayoutFullscreen = 1024, Immersive = 2048, ImmersiveSticky = 4096, LightStatusBar = 8192
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0,
        Hidden = 1
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 0x80, Fullscreen = 0x400, TranslucentStatus = 0x04000000, TranslucentNavigation = 0x08000000,
        DrawsSystemBarBackgrounds = unchecked((int)0x80000000)
    }

    [Flags]
    public enum KeyEventFlags
    {
        WokeHere = 1, SoftKeyboard = 2, KeepTouchMode = 4, FromSystem = 8, EditorAction = 16, Canceled = 32,
        VirtualHardKey = 64, LongPress = 128
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
        Multiple = 2
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0,
        ShiftOn = 1,
        ShiftLeftOn = 64,
        CapsLockOn = 1048576
    }

    public enum Keycode
    {
        Unknown = 0,
        Num0 = 7, Num1 = 8, Num2 = 9, Num3 = 10, Num4 = 11, Num5 = 12, Num6 = 13, Num7 = 14, Num8 = 15, Num9 = 16,
        A = 29, B = 30, C = 31, D = 32, E = 33, F = 34, G = 35, H = 36, I = 37, J = 38, K = 39, L = 40, M = 41,
        N = 42, O = 43, P = 44, Q = 45, R = 46, S = 47, T = 48, U = 49, V = 50, W = 51, X = 52, Y = 53, Z = 54,
        Comma = 55, Period = 56, ShiftLeft = 59, Space = 62, Enter = 66, Minus = 69, Slash = 76
    }

    /// <summary>A key event of the device's built-in keyboard (neither soft keyboard nor virtual key).</summary>
    public class KeyEvent
    {
        public KeyEvent(KeyEventActions action, Keycode code) : this(0, 0, action, code, 0, MetaKeyStates.None) { }

        public KeyEvent(long downTime, long eventTime, KeyEventActions action, Keycode code, int repeat, MetaKeyStates metaState)
        {
            DownTime = downTime;
            EventTime = eventTime;
            Action = action;
            KeyCode = code;
            RepeatCount = repeat;
            MetaState = metaState;
        }

        public long DownTime { get; }
        public long EventTime { get; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public int RepeatCount { get; }
        public MetaKeyStates MetaState { get; }
        public KeyEventFlags Flags { get; }

        /// <summary>The character the key makes under its meta state (a US keymap), 0 for none.</summary>
        public int UnicodeChar
        {
            get
            {
                bool shift = (MetaState & (MetaKeyStates.ShiftOn | MetaKeyStates.ShiftLeftOn)) != 0 ^ (MetaState & MetaKeyStates.CapsLockOn) != 0;
                int k = (int)KeyCode;
                if (k >= (int)Keycode.Num0 && k <= (int)Keycode.Num9)
                    return '0' + k - (int)Keycode.Num0;
                if (k >= (int)Keycode.A && k <= (int)Keycode.Z)
                    return (shift ? 'A' : 'a') + k - (int)Keycode.A;
                switch (KeyCode)
                {
                    case Keycode.Comma: return ',';
                    case Keycode.Period: return '.';
                    case Keycode.Space: return ' ';
                    case Keycode.Enter: return '\n';
                    case Keycode.Minus: return shift ? '_' : '-';
                    case Keycode.Slash: return '/';
                    default: return 0;
                }
            }
        }
    }

    public interface IMenu
    {
    }

    public interface IMenuItem
    {
    }

    public class ActionMode
    {
        public interface ICallback
        {
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            bool OnCreateActionMode(ActionMode mode, IMenu menu);
            void OnDestroyActionMode(ActionMode mode);
            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }

        public abstract class Callback2 : ICallback
        {
            public abstract bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            public abstract bool OnCreateActionMode(ActionMode mode, IMenu menu);
            public abstract void OnDestroyActionMode(ActionMode mode);
            public abstract bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2
    }

    /// <summary>The soft keyboard: only whether it is shown.</summary>
    public class InputMethodManager
    {
        public bool IsSoftInputShown { get; private set; }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsSoftInputShown = !IsSoftInputShown;

        /// <summary>True when a keyboard shown for that window was hidden.</summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            if (windowToken == null || !IsSoftInputShown)
                return false;
            IsSoftInputShown = false;
            return true;
        }
    }
}
