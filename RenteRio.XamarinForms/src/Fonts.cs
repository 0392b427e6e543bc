/*
 * String constants, each one private-use character of the "Icons" font, to be set as the Text of a
 * label or button that uses that font family.
 */
namespace RenteRio.XamarinForms
{
    /// <summary>
    /// Glyphs of the "Icons" font family that labels and buttons show as icons. Each is one
    /// character in the Unicode private-use area.
    /// </summary>
    public static class Fonts
    {
        /// <summary>
        /// Code points run consecutively from E001 up to E020 in declaration order, so a new glyph
        /// would take E021. These are const, which means their values are compiled into every
        /// assembly that uses them. Changing a value here requires rebuilding those assemblies as
        /// well.
        /// </summary>
        public const string Bill = "\uE001";
        public const string Burger = "\uE002";
        public const string CircleDelete = "\uE003";
        public const string CircleOK = "\uE004";
        public const string CirclePlus = "\uE005";
        public const string CircleUser = "\uE006";
        public const string Close = "\uE007";
        public const string DatabaseSettings = "\uE008";
        public const string DoubleGear = "\uE009";
        public const string Download = "\uE00A";
        public const string Edit = "\uE00B";
        public const string Exit = "\uE00C";
        public const string Info = "\uE00D";
        public const string Notes = "\uE00E";
        public const string Printer = "\uE00F";
        public const string Search = "\uE010";
        public const string Selection = "\uE011";
        public const string Transport = "\uE012";
        public const string User = "\uE013";
        public const string WinMentorIcon = "\uE014";
        public const string Question = "\uE015";
        public const string Error = "\uE016";
        public const string Warning = "\uE017";
        public const string Success = "\uE018";
        public const string Boxes = "\uE019";
        public const string Lock = "\uE01A";
        public const string List = "\uE01B";
        public const string Number = "\uE01C";
        public const string Database = "\uE01D";
        public const string NetworkPing = "\uE01E";
        public const string CartMinus = "\uE01F";
        public const string Message = "\uE020";
    }
}
