using System;
using System.Collections.Generic;
using ServiceStack.ServiceHost;

namespace Com.CalvaZa.RemoteShip.Common
{
	/// <summary>
	/// Logs a user on; a wrong user name or password is refused with an error answer.
	/// </summary>
	public class LogOn : IReturn<LogOnResponse>
	{
		public string UserName { get; set; }
		public string Password { get; set; }
	}

	public class LogOnResponse
	{
		public int UserId { get; set; }
		public string UserName { get; set; }
	}

	public class GetCenters : IReturn<List<Center>>
	{
	}

	/// <summary>
	/// The ship statuses and the status changes the service allows.
	/// </summary>
	public class GetShipStatuses : IReturn<ShipStatusesResponse>
	{
	}

	public class ShipStatusesResponse
	{
		public List<ShipStatus> Statuses { get; set; }
		public List<ShipStatusTransition> Transitions { get; set; }
	}

	/// <summary>
	/// The orders of one centre in one ship status.
	/// </summary>
	public class GetOrders : IReturn<List<Order>>
	{
		public int CenterId { get; set; }
		public byte ShipStatusId { get; set; }
	}

	public class GetOrdersByIds : IReturn<List<Order>>
	{
		public List<int> Ids { get; set; }
	}

	public class GetServerTime : IReturn<ServerTimeResponse>
	{
	}

	public class ServerTimeResponse
	{
		public DateTime ServerTime { get; set; }
	}

	/// <summary>
	/// Associates an RFID card with an agent (AgentId -1 associates none).
	/// </summary>
	public class AssignCard : IReturn<AssignCardResponse>
	{
		public int AgentId { get; set; }
		public string CardNumber { get; set; }
	}

	public class AssignCardResponse
	{
		public string Result { get; set; }
	}
}
