// Stand-in for the DAZzle label program (dazzle.exe), which can't be had here. It prints nothing:
// it reads the XML layout named on its command line and writes the result file that DAZzle
// writes: the same layout, each Package carrying Status, PIC (tracking number), FinalPostage and
// TransactionDateTime. A package without a recipient (no ToName and no ToCompany) gets
// "Rejected (-1)" instead.
//
//   mono dazzle.exe <input.xml>
//
// The result goes to the layout's OutputFile attribute, or else to the input's name with "-in"
// replaced by "-out". Backslashes in both paths are taken as folder separators, as on Windows.
namespace Dazzle
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Xml;

    public static class Program
    {
        private static readonly Random random = new Random();

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: dazzle.exe <input.xml>");
                return 2;
            }

            string input = WindowsPath(args[0]);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(input);

            XmlElement root = doc.DocumentElement;
            string output = root.HasAttribute("OutputFile") && root.GetAttribute("OutputFile").Length > 0
                ? WindowsPath(root.GetAttribute("OutputFile"))
                : input.Replace("-in", "-out");

            foreach (XmlElement package in root.GetElementsByTagName("Package"))
            {
                if (Text(package, "ToName") == null && Text(package, "ToCompany") == null)
                {
                    SetText(package, "Status", "Rejected (-1)");
                    continue;
                }

                decimal ounces = decimal.Parse(Text(package, "WeightOz") ?? "0", CultureInfo.InvariantCulture);
                SetText(package, "Status", "Success");
                SetText(package, "PIC", "9400" + Digits(18));
                SetText(package, "FinalPostage", Postage(Text(package, "MailClass"), ounces).ToString("0.00", CultureInfo.InvariantCulture));
                SetText(package, "TransactionDateTime", DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
            }

            // The result must be complete the moment its name appears (the plug-in reads it as soon
            // as it is created), so it is written under another name and then linked into place.
            string temp = output + ".tmp";
            doc.Save(temp);
            File.Delete(output);
            if (link(temp, output) != 0)
            {
                Console.Error.WriteLine("cannot write " + output);
                return 1;
            }
            File.Delete(temp);
            return 0;
        }

        /// <summary>
        /// Postage: a base charge per mail class plus a charge per started pound.
        /// </summary>
        private static decimal Postage(string mailClass, decimal ounces)
        {
            decimal pounds = Math.Max(1, Math.Ceiling(ounces / 16));
            switch (mailClass)
            {
                case "FIRST": return 3.50m + 0.80m * pounds;
                case "PRIORITY": return 7.90m + 1.40m * pounds;
                case "EXPRESS":
                case "PRIORITYEXPRESS": return 26.35m + 3.10m * pounds;
                case "MEDIAMAIL":
                case "LIBRARYMAIL":
                case "BOUNDPRINTEDMATTER": return 3.00m + 0.60m * pounds;
            }
            return mailClass != null && mailClass.StartsWith("INTL")
                ? 14.50m + 4.25m * pounds
                : 6.25m + 1.00m * pounds;
        }

        private static string Digits(int count)
        {
            char[] digits = new char[count];
            for (int i = 0; i < count; i++)
            {
                digits[i] = (char)('0' + random.Next(10));
            }
            return new string(digits);
        }

        private static string Text(XmlElement package, string name)
        {
            XmlNode node = package[name];
            return node == null || node.InnerText.Length == 0 ? null : node.InnerText;
        }

        private static void SetText(XmlElement package, string name, string value)
        {
            XmlElement node = package[name] ?? (XmlElement)package.AppendChild(package.OwnerDocument.CreateElement(name));
            node.InnerText = value;
        }

        private static string WindowsPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int link(string oldPath, string newPath);
    }
}
