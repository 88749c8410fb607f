// Stand-in for the shop's order service (not served here): a small console server on 127.0.0.1
// that answers the ServiceStack requests of RemoteShip (POST /json/reply/<DtoName>, JSON) from a
// sample data file. Changes are kept in memory until the process ends.
//
//   mono OrderService.exe <port> [dataFile]      (dataFile defaults to sample-data.json beside the exe)
//
// It prints "Listening on http://127.0.0.1:<port>/" once it listens and runs until it is killed.
namespace OrderService
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using Com.CalvaZa.RemoteShip.Common;
    using Newtonsoft.Json;

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: OrderService.exe <port> [dataFile]");
                return 2;
            }

            string dataFile = args.Length > 1
                ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-data.json");
            var service = new Service(JsonConvert.DeserializeObject<SampleData>(File.ReadAllText(dataFile)));

            string prefix = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);

            while (true)
            {
                Answer(service, listener.GetContext());
            }
        }

        private static void Answer(Service service, HttpListenerContext context)
        {
            const string route = "/json/reply/";
            object reply;
            int status = 200;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (!path.StartsWith(route, StringComparison.OrdinalIgnoreCase))
                    throw new ServiceError(404, "NotFound", "No service at " + path);
                // Only POST is answered here, and any other method gets 405; ServiceStack's own
                // /json/reply/ routes accept every HTTP verb.
                if (context.Request.HttpMethod != "POST")
                    throw new ServiceError(405, "MethodNotAllowed", "Send requests with POST");

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                reply = service.Reply(path.Substring(route.Length), body);
            }
            catch (ServiceError ex)
            {
                status = ex.StatusCode;
                reply = ErrorAnswer(ex.ErrorCode, ex.Message);
            }
            catch (JsonException ex)
            {
                status = 400;
                reply = ErrorAnswer("SerializationException", ex.Message);
            }
            catch (Exception ex)
            {
                status = 500;
                reply = ErrorAnswer(ex.GetType().Name, ex.Message);
            }

            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is HttpListenerException || ex is IOException)
            {
                // The listener has already answered (a POST without a body) or the client is gone.
            }
        }

        private static object ErrorAnswer(string errorCode, string message)
        {
            return new { ResponseStatus = new { ErrorCode = errorCode, Message = message } };
        }
    }

    /// <summary>
    /// The calls of the order service, over the data read from the sample file.
    /// </summary>
    public class Service
    {
        private readonly SampleData data;
        private readonly Dictionary<string, int> cards = new Dictionary<string, int>();

        public Service(SampleData data)
        {
            this.data = data;
        }

        public object Reply(string dtoName, string body)
        {
            switch (dtoName)
            {
                case "LogOn": return LogOn(Read<LogOn>(body));
                case "GetCenters": return data.Centers;
                case "GetShipStatuses": return new ShipStatusesResponse { Statuses = data.Statuses, Transitions = data.Transitions };
                case "GetOrders": return GetOrders(Read<GetOrders>(body));
                case "GetOrdersByIds": return GetOrdersByIds(Read<GetOrdersByIds>(body));
                case "GetServerTime": return new ServerTimeResponse { ServerTime = DateTime.Now };
                case "AssignCard": return AssignCard(Read<AssignCard>(body));
                case "OrderUpdate": return Update(Read<OrderUpdate>(body));
                default: throw new ServiceError(404, "NotFound", "Unknown request " + dtoName);
            }
        }

        private static T Read<T>(string body) where T : class, new()
        {
            return JsonConvert.DeserializeObject<T>(body) ?? new T();
        }

        private LogOnResponse LogOn(LogOn request)
        {
            User user = data.Users.FirstOrDefault(u =>
                string.Equals(u.UserName, request.UserName, StringComparison.OrdinalIgnoreCase) && u.Password == request.Password);
            if (user == null)
                throw new ServiceError(401, "Unauthorized", "Invalid user name or password");
            return new LogOnResponse { UserId = user.UserId, UserName = user.UserName };
        }

        private List<Order> GetOrders(GetOrders request)
        {
            List<Order> orders;
            if (!data.Orders.TryGetValue(request.CenterId, out orders))
                return new List<Order>();
            return orders.Where(o => o.ShipStatusId == request.ShipStatusId).ToList();
        }

        private List<Order> GetOrdersByIds(GetOrdersByIds request)
        {
            var ids = new HashSet<int>(request.Ids ?? new List<int>());
            return AllOrders().Where(o => ids.Contains(o.Id)).ToList();
        }

        private AssignCardResponse AssignCard(AssignCard request)
        {
            if (string.IsNullOrEmpty(request.CardNumber))
                throw new ServiceError(400, "ArgumentException", "A card number is required");
            if (request.AgentId == -1)
            {
                cards.Remove(request.CardNumber);
                return new AssignCardResponse { Result = "Card " + request.CardNumber + " is not assigned to any agent" };
            }

            cards[request.CardNumber] = request.AgentId;
            return new AssignCardResponse { Result = "Card " + request.CardNumber + " assigned to agent " + request.AgentId };
        }

        /// <summary>
        /// Stores the tracked fields of an existing order; a change of status must be an allowed transition.
        /// </summary>
        private OrderResponse Update(OrderUpdate update)
        {
            Order order = AllOrders().FirstOrDefault(o => o.Id == update.Id);
            if (order == null)
                throw new ServiceError(404, "NotFound", "Order " + update.Id + " not found");
            if (update.ShipStatusId != order.ShipStatusId
                && !data.Transitions.Any(t => t.FromStatusId == order.ShipStatusId && t.ToStatusId == update.ShipStatusId))
                throw new ServiceError(409, "InvalidTransition", string.Format(
                    "Order {0} can't change from status {1} to status {2}",
                    order.Id, StatusName(order.ShipStatusId), StatusName(update.ShipStatusId)));

            order.ShipStatusId = update.ShipStatusId;
            order.ShippingDate = update.ShippingDate;
            order.ShippingPriceTotal = update.ShippingPriceTotal;
            order.ShippingWeightTotal = update.ShippingWeightTotal;
            order.TrackingNumber = update.TrackingNumber;
            order.AcceptChanges();
            return new OrderResponse { Id = order.Id, ShipStatusId = order.ShipStatusId };
        }

        private string StatusName(byte id)
        {
            ShipStatus status = data.Statuses.FirstOrDefault(s => s.Id == id);
            return status == null ? id.ToString() : id + " (" + status.Name + ")";
        }

        private IEnumerable<Order> AllOrders()
        {
            return data.Orders.Values.SelectMany(orders => orders);
        }
    }

    /// <summary>
    /// The sample data file: the orders are listed by centre id.
    /// </summary>
    public class SampleData
    {
        public List<User> Users { get; set; }
        public List<Center> Centers { get; set; }
        public List<ShipStatus> Statuses { get; set; }
        public List<ShipStatusTransition> Transitions { get; set; }
        public Dictionary<int, List<Order>> Orders { get; set; }
    }

    public class User
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// An error answer: its status code and the ResponseStatus that the client reads.
    /// </summary>
    public class ServiceError : Exception
    {
        public ServiceError(int statusCode, string errorCode, string message) : base(message)
        {
            StatusCode = statusCode;
            ErrorCode = errorCode;
        }

        public int StatusCode { get; private set; }
        public string ErrorCode { get; private set; }
    }
}
