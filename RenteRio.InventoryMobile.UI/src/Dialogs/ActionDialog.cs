using System;
using System.Threading.Tasks;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Runs an action behind a progress dialog and keeps its result. Closes with Affirmative when
    /// the action finishes; an exception is shown with a retry button.
    /// </summary>
    public class ActionDialog<T> : BaseProgressDialog
    {
        private readonly Func<Task<T>> _action;

        public ActionDialog(Func<Task<T>> action) : base(Fonts.Download)
        {
            _action = action;
        }

        public T Result { get; private set; }

        protected override async Task<DoResult> Do()
        {
            Result = await _action();
            return new DoResult(DialogButtonType.Affirmative);
        }
    }
}
