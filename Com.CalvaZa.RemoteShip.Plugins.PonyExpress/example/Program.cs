// Example: sends one delivery to the PonyExpress data exchange service through the DataExchangeService
// proxy and prints the waybill number and status it answers.
//
//   mono out/PonyExpressExample.exe [serviceUrl]      (serviceUrl defaults to the proxy's setting,
//                                                      http://127.0.0.1:8841/DataExchange/)
namespace Com.CalvaZa.RemoteShip.Plugins.PonyExpress.Example
{
    using System;
    using Com.CalvaZa.RemoteShip.Plugins.PonyExpress.PonyExpress;

    public static class Program
    {
        public static void Main(string[] args)
        {
            var service = new DataExchangeService();
            if (args.Length > 0)
                service.Url = args[0];

            var request = new sendDataRequest
            {
                delivery_number = "100234",
                delivery_date = DateTime.Today,
                delivery_dateSpecified = true,
                org_city = "Moscow",
                org_company = "RemoteShip shipping centre",
                dest_city = "Saint Petersburg",
                dest_street = "Nevsky prospekt 28",
                dest_contactperson = "Ivan Petrov",
                dest_phones = "+7 812 000 00 00",
                item_count = 1,
                item_countSpecified = true,
                weight = 1.5f,
                weightSpecified = true,
                delivery_description = "Books"
            };

            sendDataResponse response = service.sendDataToPony(request);
            Console.WriteLine("Waybill number: " + response.pony_number);
            Console.WriteLine("Status: " + response.status);
        }
    }
}
