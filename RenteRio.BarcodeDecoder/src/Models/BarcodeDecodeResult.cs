using System;
using System.Collections.Generic;

namespace RenteRio.BarcodeDecoder.Models
{
    public class BarcodeDecodeResult
    {
        public bool IsSuccess { get; set; }
        public string RawData { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Keyed by attribute type, so a second config line for the same attribute overwrites the
        /// first.
        /// </summary>
        private readonly Dictionary<BarcodeAttributeTypes, object> _extractedFields = new();

        /// <summary>
        /// Injectează un câmp extras în rezultat. Metodă internă, folosită doar de motor.
        /// </summary>
        internal void AddField(BarcodeAttributeTypes type, object value)
        {
            _extractedFields[type] = value;
        }

        /// <summary>
        /// Extrage valoarea unui atribut convertind-o la tipul generic cerut de aplicație.
        /// </summary>
        /// <typeparam name="T">Tipul de date dorit (string, int, decimal, DateTime, etc).</typeparam>
        /// <param name="attribute">Atributul căutat din harta extrasă (ex: Weight, Price).</param>
        /// <returns>Valoarea convertită sau default(T) dacă atributul nu există.</returns>
        public T GetValue<T>(BarcodeAttributeTypes attribute)
        {
            // Missing attributes and stored nulls both yield default(T), so 0 or DateTime.MinValue
            // can mean "absent".
            if (!_extractedFields.TryGetValue(attribute, out var rawValue) || rawValue == null)
            {
                return default;
            }

            // Dacă valoarea are deja tipul cerut, nu mai facem conversie
            if (rawValue is T typedValue)
            {
                return typedValue;
            }

            // A date that failed to parse is stored as its original string; ChangeType to DateTime
            // then uses the current culture and may throw here.
            try
            {
                // Soluția universală de cast pentru tipuri primitive și complexe
                return (T)Convert.ChangeType(rawValue, typeof(T));
            }
            catch (Exception)
            {
                // Any conversion failure, including overflow such as a large decimal to int,
                // surfaces as InvalidCastException naming the attribute.
                throw new InvalidCastException(
                    $"Atributul {attribute} (tip original: {rawValue.GetType().Name}) " +
                    $"nu poate fi convertit la {typeof(T).Name}.");
            }
        }

        /// <summary>
        /// Returnează toate atributele identificate în codul de bare pentru logging.
        /// </summary>
        public IEnumerable<BarcodeAttributeTypes> FoundAttributes => _extractedFields.Keys;
    }
}
