namespace Com.CalvaZa.RemoteShip.Common
{
	/// <summary>
	/// A ship status as the service lists it, and the status numbers the plug-ins write.
	/// </summary>
	public class ShipStatus
	{
		public const byte Open = 2;
		public const byte Paid = 2;
		public const byte Processed = 2;
		public const byte FulFill = 2;
		public const byte Unshipped = 2;
		public const byte Pending = 3;
		public const byte PendingShip = 3;
		public const byte Shipped = 10;

		public byte Id { get; set; }
		public string Name { get; set; }
	}

	/// <summary>
	/// A status change the service allows.
	/// </summary>
	public class ShipStatusTransition
	{
		public byte FromStatusId { get; set; }
		public byte ToStatusId { get; set; }
	}

	public enum PaymentStatus : byte
	{
		None = 0,
		ApprovedFinal = 3,
		Captured = 3
	}

	public enum EShipStatus : byte
	{
		TransmittedToWarehouse = 3,
		CompletedExternally = 10,
		Shipped = 10
	}

	public enum ShipCarrier : byte
	{
		Fedex = 3
	}

	public enum Carrier : byte
	{
		Canpar = 3
	}

	public enum ItemType : byte
	{
		Purchased = 0
	}

	public enum ItemShipType : byte
	{
		Ship = 0
	}

	public static class ItemShipTypes
	{
		public const byte Shippable = 0;
	}
}

namespace Com.CalvaZa.RemoteShip.Common.Util
{
	public enum ItemShipCategory : byte
	{
		Local = 0
	}
}
