// Stand-in for the Zayko.Finance currency converter, which reads exchange rates from an online
// source that can't be had here. Rates come from currency-rates.txt beside this assembly: each
// line names a currency and its units per 1 USD; the rate from one currency to another is the
// cross rate (units of "to" per unit of "from"). A currency not in the file throws.
namespace Zayko.Finance
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    public class CurrencyConverter
    {
        public CurrencyData GetCurrencyData(string from, string to)
        {
            Dictionary<string, double> perUsd = ReadRates();
            return new CurrencyData() { Rate = Units(perUsd, to) / Units(perUsd, from) };
        }

        private static double Units(Dictionary<string, double> perUsd, string code)
        {
            double units;
            if (!perUsd.TryGetValue(code.ToUpperInvariant(), out units))
            {
                throw new ArgumentException("Unknown currency: " + code);
            }
            return units;
        }

        private static Dictionary<string, double> ReadRates()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(CurrencyConverter).Assembly.Location), "currency-rates.txt");
            Dictionary<string, double> perUsd = new Dictionary<string, double>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && !line.StartsWith("#"))
                {
                    perUsd[parts[0].ToUpperInvariant()] = double.Parse(parts[1], CultureInfo.InvariantCulture);
                }
            }
            return perUsd;
        }
    }

    public class CurrencyData
    {
        /// <summary>
        /// Units of the target currency per unit of the base currency.
        /// </summary>
        public double Rate { get; set; }
    }
}
