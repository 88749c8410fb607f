/*
 * Turns a list of orders into one DazzleLayout batch and writes it to an XML file. ToFile calls
 * DbToObject. DbToObject first seeds a default mail-class-to-layout map in the saved settings if
 * none exists, then builds the batch header from settings and adds one package per order. Each
 * package gets addresses, mail class, weight and services, and for non-US destinations it also
 * gets customs lines built by AddCustoms. The thread culture is changed while the orders are
 * processed and set back before DbToObject returns.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    using Com.CalvaZa.RemoteShip.Common;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Xml;
    using Com.CalvaZa.RemoteShip.Plugins.Dazzle.Properties;

    public static class Export
    {
        public static DazzleLayout DbToObject(List<Order> orders)
        {
            // This runs only when no map has been saved yet. It stores a file name for each mail
            // class and persists the map with Save, so later exports read the stored map instead
            // of rebuilding it.
            if (Settings.Default.MailLayouts == null)
            {
                LayoutSettings layouts = new LayoutSettings();
                layouts.Add(MailClassValue.FIRST, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.PRIORITY, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.PARCELPOST, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.MEDIAMAIL, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.LIBRARYMAIL, "Dymo4XL Label.lyt");
                layouts.Add(MailClassValue.BOUNDPRINTEDMATTER, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.EXPRESS, "Express Label Half Page.lyt");
                layouts.Add(MailClassValue.PRESORTEDFIRST, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.PRESORTEDSTANDARD, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.INTLFIRST, "Small First Class Mail International Shipping Label.lyt");
                layouts.Add(MailClassValue.INTLEXPRESS, "Large Express Mail International Shipping Label.lyt");
                layouts.Add(MailClassValue.INTLPRIORITY, "Small Priority Mail International Shipping Label.lyt");
                layouts.Add(MailClassValue.INTLGXGNODOC, "International Label Half Page.lyt");
                layouts.Add(MailClassValue.INTLGXG, "International Label Half Page.lyt");
                layouts.Add(MailClassValue.PARCELSELECT, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.RETAILGROUND, "Click n Ship Label.lyt");
                layouts.Add(MailClassValue.PRIORITYEXPRESS, "Express Label Half Page.lyt");
                layouts.Add(MailClassValue.INTLPRIORITYEXPRESS, "Small Priority Mail International Shipping Label.lyt");

                Settings.Default.MailLayouts = layouts;
                Settings.Default.Save();
            }

            // These header fields apply to the whole batch. TestMode and AutoClose come from
            // settings, while prompting and automatic customs-form printing are fixed to YES.
            DazzleLayout dazzleLayout = new DazzleLayout()
            {
                Start = StartValue.PRINTING,
                Test = Settings.Default.TestMode,
                Prompt = YesNo.YES,
                AutoClose = Settings.Default.AutoClose,
                AutoPrintCustomsForms = YesNo.YES,
                PartnerId = "'PARTNER_ID'",
            };

            CultureInfo callerCulture = Thread.CurrentThread.CurrentCulture;
            // Every mail class that Domestic or International can hold needs an entry in this map.
            // Otherwise the indexer lookup at the layout assignment fails for the first order.
            foreach (Order order in orders)
            {
                // The thread culture is switched per order; an order with no Culture keeps the
                // previous order's. The caller's culture is set back after the last order.
                if (!string.IsNullOrEmpty(order.ShippingCountry.Culture))
                {
                    // An unrecognised culture name makes the CultureInfo constructor throw, which
                    // stops the export at this order.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(order.ShippingCountry.Culture);
                }

                // Any code other than exactly US, including a different case such as us, counts as
                // international and gets the International mail class and customs data.
                bool isInternational = order.ShippingCountry.Code != "US";
                decimal actualWeight = order.ShippingWeightTotal;
                DazzlePackage package = dazzleLayout.AddPackage();

                // The configured description is filled in per order, so a setting of Order
                // ##OrderId## for order 42 becomes Order 42. An empty setting leaves Description
                // unset.
                if (!string.IsNullOrEmpty(Settings.Default.ShipmentDescription))
                {
                    package.Description = Settings.Default.ShipmentDescription
                        .Replace("##OrderId##", order.Id.ToString())
                        .Replace("##AgentId##", order.CustomerId.ToString());
                }

                package.RubberStamp1 = order.Id.ToString();

                // When the Endicia return address is in use, no return lines are set here.
                // Otherwise each non-empty configured line is copied and each empty one is left
                // unset.
                if (!Settings.Default.UseEndiciaReturnAddress)
                {
                    if (!string.IsNullOrEmpty(Settings.Default.ReturnAddress1))
                    {
                        package.ReturnAddress1 = Settings.Default.ReturnAddress1;
                    }

                    if (!string.IsNullOrEmpty(Settings.Default.ReturnAddress2))
                    {
                        package.ReturnAddress2 = Settings.Default.ReturnAddress2;
                    }

                    if (!string.IsNullOrEmpty(Settings.Default.ReturnAddress3))
                    {
                        package.ReturnAddress3 = Settings.Default.ReturnAddress3;
                    }

                    if (!string.IsNullOrEmpty(Settings.Default.ReturnAddress4))
                    {
                        package.ReturnAddress4 = Settings.Default.ReturnAddress4;
                    }

                    if (!string.IsNullOrEmpty(Settings.Default.ReturnAddress5))
                    {
                        package.ReturnAddress5 = Settings.Default.ReturnAddress5;
                    }

                    if (!string.IsNullOrEmpty(Settings.Default.ReturnAddress6))
                    {
                        package.ReturnAddress6 = Settings.Default.ReturnAddress6;
                    }
                }

                package.MailClass = isInternational ? Settings.Default.International : Settings.Default.Domestic;
                // Layout is a single field on the whole batch: the first order's mail class decides
                // it, as the export form shows and edits that order's package and its layout.
                if (dazzleLayout.Layout == null)
                {
                    // Path.Combine joins the mapped file name to LayoutFolder, so folder Layouts
                    // and file A.lyt give Layouts\A.lyt.
                    dazzleLayout.Layout = Path.Combine(Settings.Default.LayoutFolder, Settings.Default.MailLayouts[package.MailClass]);
                }
                package.PackageType = Settings.Default.Packaging;
                package.Stealth = Settings.Default.Stealth ? TrueFalse.TRUE : TrueFalse.FALSE;
                package.DateAdvance = 0;
                package.WeightOz = actualWeight * 16;
                package.Service = new DazzleService();
                package.Service.DeliveryConfirmation = Settings.Default.DeliveryConfirmation ? OnOff.ON : OnOff.OFF;
                package.Service.SignatureConfirmation = Settings.Default.SignatureConfirmation;
                package.Service.InsuredMail = Settings.Default.InsuredMail;
                package.ReferenceId = order.Id.ToString();
                package.ToName = order.ShippingName;

                if (!string.IsNullOrEmpty(order.ShippingCompanyName))
                {
                    package.ToCompany = order.ShippingCompanyName;
                }

                package.ToAddress1 = order.ShippingAddressLine1;

                if (!string.IsNullOrEmpty(order.ShippingAddressLine2))
                {
                    package.ToAddress2 = order.ShippingAddressLine2;
                }

                if (!string.IsNullOrEmpty(order.ShippingAddressLine3))
                {
                    package.ToAddress3 = order.ShippingAddressLine3;
                }

                package.ToCity = order.ShippingCity;
                package.ToState = order.ShippingRegion;
                package.ToPostalCode = order.ShippingPostalCode;
                package.ToCountry = order.ShippingCountry.Name;
                package.ToEMail = order.ShippingEmail;
                package.ToPhone = order.ShippingPhoneNumber;

                // Customs data uses a fixed CP72 form type, while the contents type, signer and
                // certification come from settings.
                if (isInternational)
                {
                    package.CustomsFormType = CustomsFormTypeValue.CP72;
                    package.ContentsType = Settings.Default.CustomsContents;
                    package.CustomsSigner = Settings.Default.CustomsSigner;
                    package.CustomsCertify = Settings.Default.CustomsCertify;

                    // A null or empty item list leaves the package without customs lines. Items
                    // whose ShipType is not Shippable are skipped.
                    if (order.OrderItems != null && order.OrderItems.Count > 0)
                    {
                        foreach (OrderItem item in order.OrderItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                        {
                            // With package detail on, a shippable item that has sub-items is
                            // replaced on the form by its shippable sub-items. An item without
                            // sub-items, or any item when the setting is off, is added itself.
                            if (Settings.Default.PrintPackageDetailInformation)
                            {
                                if (item.PackageItems != null && item.PackageItems.Count > 0)
                                {
                                    foreach (OrderItem packageItem in item.PackageItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                                    {
                                        AddCustoms(package, packageItem);
                                    }

                                    // This skips the AddCustoms call below, so the parent item is
                                    // not listed next to its sub-items.
                                    continue;
                                }
                            }

                            AddCustoms(package, item);
                        }
                    }
                }
            }

            Thread.CurrentThread.CurrentCulture = callerCulture;
            return dazzleLayout;
        }

        /// <summary>
        /// Builds one customs line from an item and appends it to the package's CustomsEntity
        /// collection.
        /// </summary>
        private static void AddCustoms(DazzlePackage package, OrderItem item)
        {
            DazzleCustoms customs = new DazzleCustoms();
            customs.Quantity = item.Quantity;
            customs.Description = item.Description;
            // This uses the item's own weight times 16, without Quantity. Convert.ToInt32 rounds
            // to the nearest whole number and sends halves to the even neighbour, so a weight of
            // 0.15625 gives 2.5 and then 2.
            customs.Weight = Convert.ToInt32(item.Weight * 16);

            // Value stays unset when there is no harmonization price. Otherwise it is the unit
            // price times Quantity, so 4.50 for 3 items gives 13.50.
            if (item.HarmonizationPrice != null)
            {
                customs.Value = item.HarmonizationPrice * item.Quantity;
            }

            if (!string.IsNullOrEmpty(item.HarmonizationCode))
            {
                customs.HarmonizationCode = item.HarmonizationCode;
            }

            if (!string.IsNullOrEmpty(item.HarmonizationCountryOrigin))
            {
                // The origin value is passed through Utils.GetCountryNameByIso, and its result
                // becomes the customs Country.
                customs.Country = Utils.GetCountryNameByIso(item.HarmonizationCountryOrigin);
            }

            package.CustomsEntity.Add(customs);
        }

        /// <summary>
        /// Returns true once the file is written. A failure while building or saving throws instead
        /// of returning false.
        /// </summary>
        public static bool ToFile(string fileName, List<Order> orders)
        {
            DazzleLayout labels = DbToObject(orders);

            XmlDocument document = new XmlDocument();
            // The XML from ToXml is parsed into an XmlDocument first, so malformed output throws
            // before anything is written. Save overwrites any existing file at fileName.
            document.Load(new StringReader(labels.ToXml()));
            document.Save(fileName);

            return true;
        }
    }
}
