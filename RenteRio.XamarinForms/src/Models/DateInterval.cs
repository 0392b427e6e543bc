using System;

namespace RenteRio.XamarinForms.Models
{
    /// <summary>
    /// A period from one date to another, both included; the value a DateRangePicker selects.
    /// </summary>
    public class DateInterval
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }

        public override string ToString()
        {
            return $"{From:dd.MM.yyyy} - {To:dd.MM.yyyy}";
        }
    }
}
