/*
 * Serializable data objects for orders as the order service sends them. Order extends OrderUpdate
 * with customer, billing, shipping, totals, items and transactions. The smaller classes hold the
 * nested records an order points to. Center and OrderResponse are not referenced by Order;
 * OrderResponse pairs an order id with a ship status number.
 */
using System;
using System.Collections.Generic;

namespace Com.CalvaZa.RemoteShip.Common
{
	/// <summary>
	/// An order as the order service sends it. Only the members of OrderUpdate are tracked and sent
	/// back; the rest is read-only data for the grid, the exports and the packing slips.
	/// </summary>
	[Serializable]
	public class Order : OrderUpdate
	{
		public int CustomerId { get; set; }
		public Guid SecureId { get; set; }
		public DateTime Date { get; set; }
		/// <summary>
		/// Nullable, so an order with no shipping or invoice date holds null here rather than
		/// DateTime.MinValue.
		/// </summary>
		public DateTime? ShippingDateLocal { get; set; }
		public DateTime? InvoiceDateLocal { get; set; }
		public string InvoiceNumber { get; set; }

		public string BillingName { get; set; }
		public string BillingEmail { get; set; }
		public Country BillingCountry { get; set; }

		public string ShippingName { get; set; }
		public string ShippingCompanyName { get; set; }
		public string ShippingAddressLine1 { get; set; }
		public string ShippingAddressLine2 { get; set; }
		public string ShippingAddressLine3 { get; set; }
		public string ShippingCity { get; set; }
		public string ShippingRegion { get; set; }
		public string ShippingPostalCode { get; set; }
		public string ShippingPhoneNumber { get; set; }
		public string ShippingEmail { get; set; }
		public string ShippingCode { get; set; }
		public Country ShippingCountry { get; set; }

		public Customer Customer { get; set; }
		public CarrierServiceType CarrierServiceType { get; set; }

		public decimal OrderTotal { get; set; }
		public decimal OrderTotalLocal { get; set; }
		public decimal SubTotalLocal { get; set; }
		public decimal TaxTotalLocal { get; set; }
		public decimal ShippingTotalLocal { get; set; }
		public decimal ShippingTaxLocal { get; set; }

		/// <summary>
		/// Neither list has an initializer, so each stays null until it is set or deserialized.
		/// </summary>
		public List<OrderItem> OrderItems { get; set; }
		public List<OrderTransaction> OrderTransactions { get; set; }
	}

	/// <summary>
	/// Every type that Order's members reference is marked [Serializable], because serializing an
	/// Order with the runtime formatters fails if any referenced type is not.
	/// </summary>
	[Serializable]
	public class OrderItem
	{
		public int Id { get; set; }
		public string SKU { get; set; }
		public string Description { get; set; }
		public int Quantity { get; set; }
		public decimal Weight { get; set; }
		/// <summary>
		/// A raw byte, not an enum; ItemShipType.Ship and ItemShipTypes.Shippable both give the
		/// value 0 a name.
		/// </summary>
		public byte ShipType { get; set; }
		public decimal PriceLocal { get; set; }
		public decimal DiscountSumLocal { get; set; }
		public decimal TaxAmountLocal { get; set; }
		/// <summary>
		/// Null means no price was given, which is kept apart from a price of zero.
		/// </summary>
		public decimal? HarmonizationPrice { get; set; }
		public string HarmonizationCode { get; set; }
		public string HarmonizationCountryOrigin { get; set; }
		/// <summary>
		/// This is the same type as the item that holds it, so items can nest inside items; nothing
		/// here limits how deep.
		/// </summary>
		public List<OrderItem> PackageItems { get; set; }
	}

	[Serializable]
	public class Country
	{
		public string Code { get; set; }
		public string Name { get; set; }
		public string Culture { get; set; }
	}

	[Serializable]
	public class Customer
	{
		public string Name { get; set; }
		public string TaxId { get; set; }
		public string CompanyTaxId { get; set; }
	}

	[Serializable]
	public class OrderTransaction
	{
		public string CardNumber { get; set; }
	}

	[Serializable]
	public class CarrierServiceType
	{
		public string Carrier { get; set; }
	}

	/// <summary>
	/// A shipping centre; the packing slip prints its address.
	/// </summary>
	[Serializable]
	public class Center
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string AddressLine1 { get; set; }
		public string AddressLine2 { get; set; }
		public string City { get; set; }
		public string Region { get; set; }
		public string PostalCode { get; set; }
		public string CountryCode { get; set; }
	}

	/// <summary>
	/// What the service answers to an OrderUpdate.
	/// </summary>
	public class OrderResponse
	{
		public int Id { get; set; }
		/// <summary>
		/// This is a byte, like ShipStatus.Id, so it can be compared directly with the ShipStatus
		/// constants, for example Shipped = 10.
		/// </summary>
		public byte ShipStatusId { get; set; }
	}
}
