/*
 * Adds an "EST Desktop" plugin to a host application that moves orders out to, and back in from,
 * an XML file of delivery requests. Most of the work runs inside the Closing handlers of the
 * export and import dialogs, so it happens while a dialog is closing with OK. Export asks the host
 * for orders and maps each one to a DeliveryRequest with recipient, weight, order reference and,
 * depending on settings, sender, e-mail notifications and customs lines, then saves the collection
 * as XML. Import reads such a file back, matches requests to orders through the order id stored in
 * customer-ref1, and writes status, tracking number, ship date, weight and, if enabled, price onto
 * the host's orders. Settings.Default is shared state throughout, and both handlers may refresh a
 * stored exchange rate before they use it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq.Expressions;
using Com.CalvaZa.RemoteShip.Common;
using Com.CalvaZa.RemoteShip.PluginInterface;
using Com.CalvaZa.RemoteShip.Plugins.ESTDesktop.Properties;

using Zayko.Finance;

namespace Com.CalvaZa.RemoteShip.Plugins.ESTDesktop
{
	public class Plugin : IPlugin
	{
		/// <summary>
		/// Built once in the constructor with indexes 0 to 3, and handed to the host unchanged
		/// through Commands.
		/// </summary>
		List<Command> commands;
		IPluginHost host;
		IconHolder iconHolder;

		/// <summary>
		/// Each dialog field is set just before ShowDialog because its Closing handler reads the
		/// form through this field rather than through sender.
		/// </summary>
		ExportForm exportForm;
		ConfigureForm confForm;
		ImportForm importForm;

		#region Constructors

		public Plugin()
		{
			commands = new List<Command>();

			Command cmd = new Command("Export", Export, true, true, false, 0);
			commands.Add(cmd);
			cmd = new Command("Import", Import, true, true, false, 1);
			commands.Add(cmd);
			cmd = new Command("Configure", Configure, true, false, false, 2);
			commands.Add(cmd);
			cmd = new Command("About", About, true, false, false, 3);
			commands.Add(cmd);

			iconHolder = new IconHolder();

			#region Settings Upgrade

			// Runs ApplicationSettingsBase.Upgrade once per new assembly version, carrying over
			// values saved by an earlier version, then stores the version so later starts skip it.
			string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			if (Settings.Default.ApplicationVersion != version)
			{
				Settings.Default.Upgrade();
				Settings.Default.ApplicationVersion = version;
				Settings.Default.Save();
			}

			#endregion
		}

		#endregion

		#region IPlugin Interface

		public string Name
		{
			get { return "EST Desktop"; }
		}

		public List<Command> Commands
		{
			get { return commands; }
		}

		public IPluginHost Host
		{
			get { return host; }
			set { host = value; }
		}

		public ImageList IconList
		{
			// iconHolder is assigned in the constructor, so the null branch is only a guard.
			get { if (iconHolder != null) return iconHolder.imageList;  return null; }
		}

		#endregion

		#region Handlers

		public void Export(object sender, EventArgs e)
		{
			exportForm = new ExportForm();
			// The handler is attached before the modal ShowDialog and removed after it returns, so
			// it only fires for this one dialog.
			exportForm.Closing += new System.ComponentModel.CancelEventHandler(exportForm_Closing);

			exportForm.ShowDialog();

			exportForm.Closing -= new System.ComponentModel.CancelEventHandler(exportForm_Closing);

			exportForm.Dispose();
		}

		public void Import(object sender, EventArgs e)
		{
			importForm = new ImportForm();
			importForm.Closing += new System.ComponentModel.CancelEventHandler(importForm_Closing);

			importForm.ShowDialog();

			importForm.Closing -= new System.ComponentModel.CancelEventHandler(importForm_Closing);

			importForm.Dispose();
		}

		public void Configure(object sender, EventArgs e)
		{
			confForm = new ConfigureForm();

			// ConfigureForm has no Closing handler here, so anything it changes must be saved by
			// the form itself.
			confForm.ShowDialog();

			confForm.Dispose();
		}

		public void About(object sender, EventArgs e)
		{
			// The About text combines the assembly version with the LegalCopyright of the file's
			// version info; host must already be set by the plugin host.
			Assembly currentAssembly = Assembly.GetExecutingAssembly();

			string message = string.Format("EST Desktop plugin for RemoteShip.\r\nVersion:{0}\r\n{1}",
				currentAssembly.GetName().Version.ToString(),
				FileVersionInfo.GetVersionInfo(currentAssembly.Location).LegalCopyright);

			host.ShowInfoMessage(message, "About EST Desktop Plugin");
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returning without setting e.Cancel lets the dialog close, and this includes the "no
		/// data" case below; only an empty file name keeps the dialog open.
		/// </summary>
		private void exportForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (exportForm.DialogResult != DialogResult.OK)
				return;

			if (string.IsNullOrEmpty(exportForm.FileName))
			{
				host.ShowWarningMessage("Please select file for export", "Invalid file name");
				e.Cancel = true;
				return;
			}

			// The rate is fetched only when customs forms are created in a currency other than CAD
			// and auto-update is on. Any failure is swallowed, so the rate saved earlier stays in
			// use.
			if (Settings.Default.CreateCustomsForms && Settings.Default.ExportCurrency != "CAD" && Settings.Default.UpdateExportExchangeRate)
			{
				CurrencyConverter converter = new CurrencyConverter();

				try
				{
					CurrencyData data = converter.GetCurrencyData(Settings.Default.ExportCurrency, "CAD");

					Settings.Default.ExportExchangeRate = Convert.ToDecimal(data.Rate);
					Settings.Default.Save();
				}
				catch { }
			}

			List<Order> orders = null;


			// Left null unless only fulfil-status orders are wanted; either host call then
			// receives the same status list and flags.
			Expression<Func<Order, bool>> filter = null;

			if (exportForm.ExportFulFillOnly)
				filter = x => x.ShipStatusId == ShipStatus.FulFill;

			if (exportForm.ExportAll)
			{
				orders = host.GetFilteredOrdersList(filter, true, new List<byte>() { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
			}
			else
			{
				orders = host.GetSelectedOrdersList(filter, true, new List<byte>() { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
			}

			if (orders == null || orders.Count == 0)
			{
				host.ShowWarningMessage("There is no data to export", "No data");
				return;
			}

			// Hidden only once there is data to write, so the dialog vanishes while the requests
			// are built and saved.
			exportForm.Hide();

			DeliveryRequestsCollection collection = new DeliveryRequestsCollection();
			DeliveryRequest deliveryRequest;
			Recipient recipient;
			Sender orderSender;
			PhysicalCharacteristics physicalCharacteristics;
			Reference reference;
			Notification notification;
			NotificationEmail notificationEmail;
			CustomsSummary customsSummary;


			foreach (Order order in orders)
			{
				deliveryRequest = new DeliveryRequest();
				deliveryRequest.DeliverySpecification = new DeliverySpecification();
				deliveryRequest.DeliverySpecification.Destination = new Destination();

				recipient = new Recipient();
				if (!string.IsNullOrEmpty(order.ShippingCompanyName))
					recipient.Company = order.ShippingCompanyName;
				recipient.ContactName = order.ShippingName;
				recipient.AddressLine1 = order.ShippingAddressLine1;
				if (!string.IsNullOrEmpty(order.ShippingAddressLine2))
				{
					recipient.AddressLine2 = order.ShippingAddressLine2;
					if (!string.IsNullOrEmpty(order.ShippingAddressLine3))
						recipient.AddressLine2 += " " + order.ShippingAddressLine3;
				}
				recipient.City = order.ShippingCity;
				recipient.ProvinceState = order.ShippingRegion;
				recipient.PostalZipCode = order.ShippingPostalCode;
				recipient.CountryCode = order.ShippingCountry.Code;
				if (!string.IsNullOrEmpty(order.ShippingPhoneNumber))
					recipient.ClientVoiceNumber = order.ShippingPhoneNumber;

				recipient.CustomerClientId = order.CustomerId.ToString();
				deliveryRequest.DeliverySpecification.Destination.Recipient = recipient;

				// Each sender field is copied only when its setting is non-empty, which leaves
				// blank settings unset in the XML.
				if (Settings.Default.SpecifySender)
				{
					orderSender = new Sender();
					if (!string.IsNullOrEmpty(Settings.Default.SenderCompanyName))
						orderSender.Company = Settings.Default.SenderCompanyName;
					if (!string.IsNullOrEmpty(Settings.Default.SenderContactName))
						orderSender.ContactName = Settings.Default.SenderContactName;
					if (!string.IsNullOrEmpty(Settings.Default.SenderAddress1))
						orderSender.AddressLine1 = Settings.Default.SenderAddress1;
					if (!string.IsNullOrEmpty(Settings.Default.SenderAddress2))
						orderSender.AddressLine2 = Settings.Default.SenderAddress2;
					if (!string.IsNullOrEmpty(Settings.Default.SenderCity))
						orderSender.City = Settings.Default.SenderCity;
					if (!string.IsNullOrEmpty(Settings.Default.SenderState))
						orderSender.ProvinceState = Settings.Default.SenderState;
					if (!string.IsNullOrEmpty(Settings.Default.SenderPostalCode))
						orderSender.PostalZipCode = Settings.Default.SenderPostalCode;
					if (!string.IsNullOrEmpty(Settings.Default.SenderCountry))
						orderSender.CountryCode = Settings.Default.SenderCountry;
					if (!string.IsNullOrEmpty(Settings.Default.SenderPhone))
						orderSender.ClientVoiceNumber = Settings.Default.SenderPhone;

					deliveryRequest.DeliverySpecification.Sender = orderSender;
				}

				deliveryRequest.DeliverySpecification.ProductId = "DOM.EP";
				deliveryRequest.DeliverySpecification.ItemSpecification = new ItemSpecification();

				physicalCharacteristics = new PhysicalCharacteristics();
				// Weight goes from pounds to whole grams: 2.5 lb gives round(2.5 / 2.2, 2) = 1.14
				// kg, times 1000 gives 1140.
				physicalCharacteristics.Weight = Convert.ToInt32(PoundsToKilos(order.ShippingWeightTotal) * 1000M);
				deliveryRequest.DeliverySpecification.ItemSpecification.PhysicalCharacteristics = physicalCharacteristics;
				deliveryRequest.DeliverySpecification.ItemSpecification.Quantity = 1;

				reference = new Reference();
				// The order id goes into customer-ref1, and import later parses it back from there
				// to find the order.
				reference.CustomerReference1 = order.Id.ToString();
				deliveryRequest.DeliverySpecification.Reference = reference;

				if (Settings.Default.SendEmailNotifications)
				{
					notification = new Notification();
					notification.EmailSubject = Settings.Default.EmailSubject;
					if (!string.IsNullOrEmpty(Settings.Default.EmailText))
						notification.EmailText = Settings.Default.EmailText;

					notificationEmail = new NotificationEmail();
					// Each NotificationEmail slot is always created and attached; its address and
					// flags are filled only when that address is non-empty.
					if (!string.IsNullOrEmpty(Settings.Default.EmailMailedBy))
					{
						notificationEmail.Email = Settings.Default.EmailMailedBy;
						notificationEmail.OnDelivery = Settings.Default.EmailMailedByOnDelivery;
						notificationEmail.OnException = Settings.Default.EmailMailedByOnException;
						notificationEmail.OnShipment = Settings.Default.EmailMailedByOnShip;
					}
					notification.MailedByNotificationEmail = notificationEmail;

					notificationEmail = new NotificationEmail();
					if (!string.IsNullOrEmpty(order.ShippingEmail))
					{
						notificationEmail.Email = order.ShippingEmail;
						notificationEmail.OnDelivery = Settings.Default.EmailClientOnDelivery;
						notificationEmail.OnException = Settings.Default.EmailClientOnException;
						notificationEmail.OnShipment = Settings.Default.EmailClientOnShip;
					}
					notification.ClientNotificationEmail = notificationEmail;

					// The second client slot is always attached empty.
					notificationEmail = new NotificationEmail();
					notification.ClientNotificationEmail2 = notificationEmail;

					notificationEmail = new NotificationEmail();
					if (!string.IsNullOrEmpty(Settings.Default.EmailOnBehalf))
					{
						notificationEmail.Email = Settings.Default.EmailOnBehalf;
						notificationEmail.OnDelivery = Settings.Default.EmailMailedOnBehalfOnDelivery;
						notificationEmail.OnException = Settings.Default.EmailMailedOnBehalfOnException;
						notificationEmail.OnShipment = Settings.Default.EmailMailedOnBehalfOnShip;
					}
					notification.MailedOnBehalfNotificationEmail = notificationEmail;

					deliveryRequest.DeliverySpecification.Notification = notification;
				}

				// Customs data is added only for destinations outside Canada and only when customs
				// forms are enabled.
				if (order.ShippingCountry.Code != "CA" && Settings.Default.CreateCustomsForms)
				{
					customsSummary = new CustomsSummary();
					customsSummary.Currency = Settings.Default.ExportCurrency;
					customsSummary.CadConversionRate = Settings.Default.ExportExchangeRate;
					customsSummary.ReasonForExportCode = Settings.Default.ReasonForExport;
					// The free-text reason is used only with the "OTH" code.
					if (customsSummary.ReasonForExportCode == "OTH" && !string.IsNullOrEmpty(Settings.Default.ReasonForExportOther))
						customsSummary.ReasonForExport = Settings.Default.ReasonForExportOther;

					if (!string.IsNullOrEmpty(Settings.Default.ExportAdditionalInfo))
						customsSummary.AdditionalInformation = Settings.Default.ExportAdditionalInfo;

					customsSummary.CustomsDetails = new List<CustomsDetail>();
					// Only items marked to ship are listed. An item with package items is replaced
					// by its shippable package items, so the item itself produces no line.
					if (order.OrderItems != null && order.OrderItems.Count > 0)
						foreach (OrderItem item in order.OrderItems.Where(x => x.ShipType == (int)ItemShipType.Ship))
						{
							if (item.PackageItems != null && item.PackageItems.Count > 0)
							{
								foreach (OrderItem packageItem in item.PackageItems.Where(x => x.ShipType == (int)ItemShipType.Ship))
									customsSummary.CustomsDetails.Add(CreateCustomsDetails(packageItem));
							}
							else customsSummary.CustomsDetails.Add(CreateCustomsDetails(item));
						}

					deliveryRequest.DeliverySpecification.ItemSpecification.CustomsSummary = customsSummary;
				}

				collection.Add(deliveryRequest);
			}

			XmlDocument doc = new XmlDocument();
			// The serialized collection is loaded into an XmlDocument before saving, so the file
			// is written as a parsed document rather than as the raw string.
			doc.Load(new StringReader(collection.ToXml()));
			doc.Save(exportForm.FileName);

			host.ShowInfoMessage("Successfully exported " + collection.Count.ToString() + " orders.", "Export Completed");
		}

		/// <summary>
		/// Returning never cancels the close, so every path, errors included, lets the import
		/// dialog close.
		/// </summary>
		private void importForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (importForm.DialogResult != DialogResult.OK)
				return;

			// The CAD-to-USD rate is refreshed before the file name is checked; a failed lookup
			// keeps the previously saved rate.
			if (Settings.Default.ReconcileShipPrice && Settings.Default.UpdateReconcileExchangeRate)
			{
				CurrencyConverter converter = new CurrencyConverter();

				try
				{
					CurrencyData data = converter.GetCurrencyData("CAD", "USD");

					Settings.Default.ReconcileExchangeRate = Convert.ToDecimal(data.Rate);
					Settings.Default.Save();
				}
				catch { }
			}

			string fileName = importForm.FileName;

			if (string.IsNullOrEmpty(fileName))
				return;

			DeliveryRequestsCollection requests = null;

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(fileName);
				// A load or parse failure is logged and shown, requests stays null, and no order
				// is touched.
				requests = DeliveryRequestsCollection.FromXml(doc.OuterXml);
			}
			catch (Exception exc)
			{
				host.LogError("Error Parsing EST file", exc);
				host.ShowStopMessage("Error Parsing Est file: " + exc.Message);
			}

			if (requests == null)
				return;

			List<int> orderIds = new List<int>();

			for (int i = 0; i < requests.Count; i++)
			{
				int orderId;

				// A missing reference or a non-numeric customer-ref1 throws and maps to 0, and 0
				// is then skipped as no order id.
				try { orderId = int.Parse(requests[i].DeliverySpecification.Reference.CustomerReference1); }
				catch { orderId = 0; }

				if (orderId != 0)
					orderIds.Add(orderId);
			}

			host.ShowSplash("Please wait while the orders are retrieved from the central database...");

			// All matched orders are read in one call before the loop below looks each one up.
			host.ReadOrders(orderIds);

			for (int i = 0; i < orderIds.Count; i++)
			{
				Order order = host.GetOriginalRowById(orderIds[i]);

				if (order != null)
				{
					// Ids come from the requests themselves, so each lookup goes back by the id's
					// string form to the request that carried it.
					DeliveryRequest req = requests.FindByReference1(orderIds[i].ToString());

					if (req != null)
					{
						// With SkipShipped set, only orders whose status is TransmittedToWarehouse
						// are updated, and shipped ones are skipped. With it cleared, every matched
						// order is updated whatever its status.
						if ((order.ShipStatusId == (byte)EShipStatus.TransmittedToWarehouse && importForm.SkipShipped) || !importForm.SkipShipped)
						{
							order.ShipStatusId = (byte)EShipStatus.CompletedExternally;
							order.TrackingNumber = req.DeliverySpecification.Reference.ItemId;

							// Falls back to the current time when the file has no reconcile date
							// or when that date fails to parse as RFC 822.
							var date = DateTime.Now;

							if (req.ReconcileDetails != null && !string.IsNullOrEmpty(req.ReconcileDetails.ReconcileDate))
							{
								try
								{
									date = Rfc822DateTime.Parse(req.ReconcileDetails.ReconcileDate).LocalDateTime;
								}
								catch (Exception exc)
								{
									host.LogError("Unable to parse EST ship date", exc);
								}
							}

							// The parsed date is converted to local time before it is stored.
							order.ShippingDateLocal = date;
							// ShippingDateLocal holds local time, while ShippingDate is shifted by
							// the host's time offset.
							order.ShippingDate = date.Add(host.TimeOffset);

							if (req.DeliverySpecification.ItemSpecification != null && req.DeliverySpecification.ItemSpecification.PhysicalCharacteristics != null)
								order.ShippingWeightTotal = KilosToPounds(req.DeliverySpecification.ItemSpecification.PhysicalCharacteristics.Weight / 1000M);

							if (Settings.Default.ReconcileShipPrice && req.PricingResult != null)
							{
								// The due amount is multiplied by the stored rate and rounded to 4
								// places: 12.50 × 0.75 gives 9.3750.
								order.ShippingPriceTotal = Math.Round(req.PricingResult.DueAmount * Settings.Default.ReconcileExchangeRate, 4);
							}
						}
					}
				}
			}

			host.HideSplash();

			// Without SaveChanges, the edited orders are not transmitted by this handler.
			if (importForm.SaveChanges)
				host.TransmitUpdates();
		}

		/// <summary>
		/// Builds one customs line per shippable item: quantity, origin, value, tariff code, SKU,
		/// description and unit weight in grams.
		/// </summary>
		private CustomsDetail CreateCustomsDetails(OrderItem item)
		{
			CustomsDetail det = new CustomsDetail();
			det.Quantity = item.Quantity;
			det.Specification = new Specification();

			det.Specification.CountryOfOrigin = item.HarmonizationCountryOrigin;

			// Canadian-origin goods always get province "ON".
			if (det.Specification.CountryOfOrigin == "CA")
				det.Specification.ProvinceOfOrigin = "ON";

			if (item.HarmonizationPrice != null)
				det.Specification.CustomsValue = item.HarmonizationPrice.Value;

			det.Specification.HsTarifCode = item.HarmonizationCode;
			det.Specification.Sku = item.SKU;
			det.Specification.Description = item.Description;

			// Item weight is total pounds divided by quantity: 3 lb over 2 units gives 1.5 / 2.2 =
			// 0.68 kg, which is 680 g.
			int unitWeight = Convert.ToInt32(PoundsToKilos(item.Weight / item.Quantity) * 1000M);
			// Very light units round to 0 g (0.01 lb gives 0.00 kg), so the weight is raised to a
			// minimum of 1 g.
			if (unitWeight == 0) unitWeight = 1;
			det.Specification.UnitWeight = unitWeight;
			return det;
		}

		decimal PoundsToKilos(decimal pounds)
		{
			// Math.Round here uses the default to-even rounding at 2 decimals, and the grams
			// derived from it follow that 10 g resolution.
			return Math.Round(pounds / 2.2M, 2);
		}

		decimal KilosToPounds(decimal kilos)
		{
			return Math.Round(kilos * 2.2M, 2);
		}

		#endregion
	}

	#region XML Serializable Classes

	/// <summary>
	/// Read on import only for DueAmount. Options and Adjustments both use "option" as their item
	/// element name.
	/// </summary>
	[XmlType("pricing-result")]
	[XmlRoot("pricing-result")]
	public class PricingResult
	{
		[XmlElement("base-amount")]
		public decimal BaseAmount { get; set; }
		[XmlElement("gst-amount")]
		public decimal GstAmount { get; set; }
		[XmlElement("pst-amount")]
		public decimal PstAmount { get; set; }
		[XmlElement("hst-amount")]
		public decimal HstAmount { get; set; }
		[XmlElement("due-amount")]
		public decimal DueAmount { get; set; }
		[XmlElement("cubed-weight")]
		public int CubedWeight { get; set; }
		[XmlElement("rate-code")]
		public string RateCode { get; set; }
		[XmlElement("rate-tax-code")]
		public string RateTaxCode { get; set; }
		[XmlArray("options")]
		[XmlArrayItem("option", typeof(Option))]
		public List<Option> Options { get; set; }
		[XmlArray("adjustments")]
		[XmlArrayItem("option", typeof(Option))]
		public List<Option> Adjustments { get; set; }
		[XmlElement("service-standard")]
		public ServiceStandard ServiceStandard { get; set; }
	}

	/// <summary>
	/// Filled from the order's shipping fields on export, with customer-client-id holding the
	/// order's customer id.
	/// </summary>
	[XmlRoot("recipient")]
	[XmlType("recipient")]
	public class Recipient
	{
		[XmlElement("contact-name")]
		public string ContactName { get; set; }
		[XmlElement("company")]
		public string Company { get; set; }
		[XmlElement("additional-address-info")]
		public string AdditionalAddressInfo { get; set; }
		[XmlElement("address-line-1")]
		public string AddressLine1 { get; set; }
		[XmlElement("address-line-2")]
		public string AddressLine2 { get; set; }
		[XmlElement("city")]
		public string City { get; set; }
		[XmlElement("prov-state")]
		public string ProvinceState { get; set; }
		[XmlElement("postal-zip-code")]
		public string PostalZipCode { get; set; }
		[XmlElement("country-code")]
		public string CountryCode { get; set; }
		[XmlElement("client-voice-number")]
		public string ClientVoiceNumber { get; set; }

		[XmlElement("customer-client-id")]
		public string CustomerClientId { get; set; }
	}

	/// <summary>
	/// Import reads only ReconcileDate from this type, as an RFC 822 string, and leaves the order's
	/// date at the current time when the element is absent.
	/// </summary>
	[XmlType("reconcile-details")]
	[XmlRoot("reconcile-details")]
	public class ReconcileDetails
	{
		[XmlElement("po-number")]
		public string PoNumber { get; set; }
		[XmlElement("job-name")]
		public string JobName { get; set; }

		[XmlElement("reconcile-date")]
		public string ReconcileDate { get; set; }
	}

	/// <summary>
	/// The same element carries the order id out in customer-ref1 and brings the tracking number
	/// back in item-id.
	/// </summary>
	[XmlType("reference")]
	[XmlRoot("reference")]
	public class Reference
	{
		[XmlElement("cost-centre")]
		public string CostCentre { get; set; }
		[XmlElement("item-id")]
		public string ItemId { get; set; }
		[XmlElement("customer-supplied-item-id")]
		public bool CustomerSuppliedItemId { get; set; }
		[XmlElement("customer-ref1")]
		public string CustomerReference1 { get; set; }
		[XmlElement("customer-ref2")]
		public string CustomerReference2 { get; set; }
		[XmlElement("barcode")]
		public string Barcode { get; set; }
	}

	/// <summary>
	/// Written only when SpecifySender is set, with each field taken from its setting.
	/// </summary>
	[XmlType("sender")]
	[XmlRoot("sender")]
	public class Sender
	{
		[XmlElement("contact-name")]
		public string ContactName { get; set; }
		[XmlElement("company")]
		public string Company { get; set; }
		[XmlElement("address-line-1")]
		public string AddressLine1 { get; set; }
		[XmlElement("address-line-2")]
		public string AddressLine2 { get; set; }
		[XmlElement("city")]
		public string City { get; set; }
		[XmlElement("prov-state")]
		public string ProvinceState { get; set; }
		[XmlElement("postal-zip-code")]
		public string PostalZipCode { get; set; }
		[XmlElement("country-code")]
		public string CountryCode { get; set; }
		[XmlElement("client-voice-number")]
		public string ClientVoiceNumber { get; set; }
	}

	/// <summary>
	/// Nested inside pricing-result; neither handler reads its fields.
	/// </summary>
	[XmlType("service-standard")]
	[XmlRoot("service-standard")]
	public class ServiceStandard
	{
		[XmlElement("am-delivery")]
		public bool AmDelivery { get; set; }
		[XmlElement("guaranteed-delivery")]
		public bool GuaranteedDelivery { get; set; }
		[XmlElement("min-days")]
		public int MinimumDays { get; set; }
		[XmlElement("max-days")]
		public int MaximumDays { get; set; }
	}

	#endregion
}
