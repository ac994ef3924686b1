using System.ComponentModel;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace MadeIn.Core.Model
{
    public class Barcode : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks length only, so 8, 12 or 13 characters pass even if not digits; 14-digit codes
        /// fail. Null input throws.
        /// </summary>
        public static bool IsValidGtin(string code)
        {
            bool result = false;

            if (code.Length == 8 || code.Length == 12 || code.Length == 13)
                result = true;

            return result;
        }

        private static Regex _gtinRegex = new Regex(@"^(\d{8}|\d{12,14})$");
    }

    public class Country
    {
        public string FlagResource { get; set; }
        public string CountryName { get; set; }
    }

}
