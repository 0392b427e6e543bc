using System;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    static class Bp
    {
        /// <summary>
        /// A bindable property whose changes are handed to the owner's Update.
        /// </summary>
        public static BindableProperty Create<TOwner, T>(string name, T defaultValue = default, BindingMode mode = BindingMode.OneWay)
            where TOwner : BindableObject, IUpdatable
        {
            return BindableProperty.Create(name, typeof(T), typeof(TOwner), defaultValue, mode,
                propertyChanged: (b, o, n) => ((IUpdatable)b).Update(name));
        }
    }

    interface IUpdatable
    {
        void Update(string propertyName);
    }
}
