/*
 * XmlSerializer model of the delivery-requests file. The root type derives from
 * List<DeliveryRequest>, so each list item becomes a delivery-request element under the
 * delivery-requests root. ToXml writes the collection as indented XML with no declaration and no
 * namespace attributes. FromXml reads a document back with DTDs refused. FindByReference1 then
 * matches returned requests to orders by their first customer reference. Elements missing from the
 * input leave their properties at null or zero.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Com.CalvaZa.RemoteShip.Plugins.ESTDesktop
{
	#region XML Serializable Classes

	/// <summary>
	/// The delivery requests file that EST reads, and writes back with reconcile details and
	/// pricing results.
	/// </summary>
	[XmlRoot("delivery-requests")]
	public class DeliveryRequestsCollection : List<DeliveryRequest>
	{
		/// <summary>
		/// Builds the XML in memory and returns it as a string, without touching any file.
		/// </summary>
		public string ToXml()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(DeliveryRequestsCollection));
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the empty namespace stops the serializer from adding
			// xmlns:xsi and xmlns:xsd declarations to the root element.
			namespaces.Add("", "");

			StringBuilder builder = new StringBuilder();
			// The writer has to be disposed, which flushes it, before the builder is read. Reading
			// the builder inside the using block could return truncated XML.
			using (XmlWriter writer = XmlWriter.Create(builder, new XmlWriterSettings() { OmitXmlDeclaration = true, Indent = true }))
			{
				serializer.Serialize(writer, this, namespaces);
			}

			return builder.ToString();
		}

		/// <summary>
		/// A document that is not a delivery requests file throws.
		/// </summary>
		public static DeliveryRequestsCollection FromXml(string xml)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(DeliveryRequestsCollection));
			// With DTDs prohibited, any document that contains a DOCTYPE throws an XmlException.
			// The null resolver means no external resources are fetched.
			XmlReaderSettings settings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

			using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
			{
				// A wrong root element or unconvertible element text surfaces as an
				// InvalidOperationException from Deserialize. Elements the model does not know are
				// ignored.
				return (DeliveryRequestsCollection)serializer.Deserialize(reader);
			}
		}

		/// <summary>
		/// The first request whose customer-ref1 is <paramref name="reference1" />, or null.
		/// </summary>
		public DeliveryRequest FindByReference1(string reference1)
		{
			// Requests without a specification or reference are skipped rather than causing a
			// NullReferenceException. The string comparison is ordinal and case-sensitive, so "A1"
			// does not match "a1". A null argument matches the first request whose
			// CustomerReference1 is null. If two requests share a reference, the earlier one in
			// the list wins.
			return this.FirstOrDefault(r => r.DeliverySpecification != null && r.DeliverySpecification.Reference != null
				&& r.DeliverySpecification.Reference.CustomerReference1 == reference1);
		}
	}

	/// <summary>
	/// XmlType names the element when the object is serialized as a list item, and XmlRoot names it
	/// when it is serialized on its own. Both must stay "delivery-request".
	/// </summary>
	[XmlType("delivery-request")]
	[XmlRoot("delivery-request")]
	public class DeliveryRequest
	{
		[XmlElement("delivery-specification")]
		public DeliverySpecification DeliverySpecification { get; set; }
		[XmlElement("reconcile-details")]
		public ReconcileDetails ReconcileDetails { get; set; }
		[XmlElement("pricing-result")]
		public PricingResult PricingResult { get; set; }
	}

	[XmlType("delivery-specification")]
	[XmlRoot("delivery-specification")]
	public class DeliverySpecification
	{
		[XmlElement("product-id")]
		public string ProductId { get; set; }
		[XmlElement("sender")]
		public Sender Sender { get; set; }
		[XmlElement("destination")]
		public Destination Destination { get; set; }
		[XmlElement("item-specification")]
		public ItemSpecification ItemSpecification { get; set; }
		[XmlElement("notification")]
		public Notification Notification { get; set; }
		[XmlElement("reference")]
		public Reference Reference { get; set; }
	}

	[XmlType("destination")]
	[XmlRoot("destination")]
	public class Destination
	{
		[XmlElement("recipient")]
		public Recipient Recipient { get; set; }
	}

	[XmlType("item-specification")]
	[XmlRoot("item-specification")]
	public class ItemSpecification
	{
		[XmlElement("physical-characteristics")]
		public PhysicalCharacteristics PhysicalCharacteristics { get; set; }
		/// <summary>
		/// An absent quantity element leaves 0, and non-numeric text makes deserialization fail.
		/// </summary>
		[XmlElement("quantity")]
		public int Quantity { get; set; }
		[XmlElement("customs-summary")]
		public CustomsSummary CustomsSummary { get; set; }
	}

	[XmlType("physical-characteristics")]
	[XmlRoot("physical-characteristics")]
	public class PhysicalCharacteristics
	{
		/// <summary>
		/// Weight in grams.
		/// </summary>
		[XmlElement("weight")]
		public int Weight { get; set; }
	}

	/// <summary>
	/// Each of the four recipients carries its own address and its own shipment, exception and
	/// delivery flags.
	/// </summary>
	[XmlType("notification")]
	[XmlRoot("notification")]
	public class Notification
	{
		[XmlElement("email-subject")]
		public string EmailSubject { get; set; }
		[XmlElement("email-text")]
		public string EmailText { get; set; }
		[XmlElement("mailed-by-notification-email")]
		public NotificationEmail MailedByNotificationEmail { get; set; }
		[XmlElement("client-notification-email")]
		public NotificationEmail ClientNotificationEmail { get; set; }
		[XmlElement("client-notification-email-2")]
		public NotificationEmail ClientNotificationEmail2 { get; set; }
		[XmlElement("mailed-on-behalf-notification-email")]
		public NotificationEmail MailedOnBehalfNotificationEmail { get; set; }
	}

	[XmlType("notification-email")]
	[XmlRoot("notification-email")]
	public class NotificationEmail
	{
		[XmlElement("email")]
		public string Email { get; set; }
		/// <summary>
		/// XmlSerializer reads these as xs:boolean, so it accepts only "true", "false", "1" or "0".
		/// A value such as "True" fails.
		/// </summary>
		[XmlElement("on-shipment")]
		public bool OnShipment { get; set; }
		[XmlElement("on-exception")]
		public bool OnException { get; set; }
		[XmlElement("on-delivery")]
		public bool OnDelivery { get; set; }
	}

	[XmlType("customs-summary")]
	[XmlRoot("customs-summary")]
	public class CustomsSummary
	{
		[XmlElement("currency")]
		public string Currency { get; set; }
		/// <summary>
		/// Decimals are written and read with invariant formatting, so a rate of 1.3 appears as
		/// "1.3" whatever the machine culture.
		/// </summary>
		[XmlElement("cad-conversion-rate")]
		public decimal CadConversionRate { get; set; }
		[XmlElement("reason-for-export-code")]
		public string ReasonForExportCode { get; set; }
		[XmlElement("reason-for-export")]
		public string ReasonForExport { get; set; }
		[XmlElement("additional-information")]
		public string AdditionalInformation { get; set; }
		/// <summary>
		/// The list is wrapped as customs-details containing one customs-detail element per entry.
		/// A null list writes no wrapper. If the wrapper is absent on read, the property stays
		/// null.
		/// </summary>
		[XmlArray("customs-details")]
		[XmlArrayItem("customs-detail", typeof(CustomsDetail))]
		public List<CustomsDetail> CustomsDetails { get; set; }
	}

	[XmlType("customs-detail")]
	[XmlRoot("customs-detail")]
	public class CustomsDetail
	{
		[XmlElement("quantity")]
		public int Quantity { get; set; }
		[XmlElement("specification")]
		public Specification Specification { get; set; }
	}

	[XmlType("specification")]
	[XmlRoot("specification")]
	public class Specification
	{
		[XmlElement("sku")]
		public string Sku { get; set; }
		[XmlElement("description")]
		public string Description { get; set; }
		/// <summary>
		/// The element name is spelled "hs-tarif-code", and the string must match the file exactly
		/// for the value to bind.
		/// </summary>
		[XmlElement("hs-tarif-code")]
		public string HsTarifCode { get; set; }
		/// <summary>
		/// Weight of one unit in grams.
		/// </summary>
		[XmlElement("unit-weight")]
		public int UnitWeight { get; set; }
		/// <summary>
		/// This is the declared value in the file's currency, as given in CustomsSummary.Currency.
		/// </summary>
		[XmlElement("customs-value")]
		public decimal CustomsValue { get; set; }
		[XmlElement("country-of-origin")]
		public string CountryOfOrigin { get; set; }
		[XmlElement("province-of-origin")]
		public string ProvinceOfOrigin { get; set; }
	}

	[XmlType("option")]
	[XmlRoot("option")]
	public class Option
	{
	}

	#endregion
}
