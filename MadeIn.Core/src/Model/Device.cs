/*
 * Defines a barcode check that accepts digit strings of GTIN lengths, plus a plain country record
 * holding a flag resource name and a country name.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace MadeIn.Core.Model
{
    public class Barcode : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks the code is 8, 12, 13 or 14 digits. Null input throws.
        /// </summary>
        public static bool IsValidGtin(string code)
        {
            return _gtinRegex.IsMatch(code);
        }

        /// <summary>
        /// The anchors force the whole string to match, so nine digits such as "123456789" fail
        /// while "12345678" passes.
        /// </summary>
        private static Regex _gtinRegex = new Regex(@"^(\d{8}|\d{12,14})$");
    }

    public class Country
    {
        public string FlagResource { get; set; }
        public string CountryName { get; set; }
    }

}
