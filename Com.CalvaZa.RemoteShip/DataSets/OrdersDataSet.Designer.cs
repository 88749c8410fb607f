namespace Com.CalvaZa.RemoteShip.DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class OrdersDataSet : global::System.Data.DataSet {
        public partial class OrderDataTable : global::System.Data.TypedTableBase<OrderRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnorderID = new global::System.Data.DataColumn("orderID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorderID);
                this.columnsecureID = new global::System.Data.DataColumn("secureID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsecureID);
                this.columnagentID = new global::System.Data.DataColumn("agentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagentID);
                this.columnorigOrderID = new global::System.Data.DataColumn("origOrderID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorigOrderID);
                this.columnshipStatus = new global::System.Data.DataColumn("shipStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipStatus);
                this.columnordDate = new global::System.Data.DataColumn("ordDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnordDate);
                this.columnlocalOrdDate = new global::System.Data.DataColumn("localOrdDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlocalOrdDate);
                this.columnbCompany = new global::System.Data.DataColumn("bCompany", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbCompany);
                this.columnbName = new global::System.Data.DataColumn("bName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbName);
                this.columnbAddr1 = new global::System.Data.DataColumn("bAddr1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbAddr1);
                this.columnbAddr2 = new global::System.Data.DataColumn("bAddr2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbAddr2);
                this.columnbAddr3 = new global::System.Data.DataColumn("bAddr3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbAddr3);
                this.columnbCity = new global::System.Data.DataColumn("bCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbCity);
                this.columnbRegion = new global::System.Data.DataColumn("bRegion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbRegion);
                this.columnbPostalCode = new global::System.Data.DataColumn("bPostalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbPostalCode);
                this.columnbCountry = new global::System.Data.DataColumn("bCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbCountry);
                this.columnbPhone = new global::System.Data.DataColumn("bPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbPhone);
                this.columnbFax = new global::System.Data.DataColumn("bFax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbFax);
                this.columnbEmail = new global::System.Data.DataColumn("bEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbEmail);
                this.columnbCountryName = new global::System.Data.DataColumn("bCountryName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbCountryName);
                this.columnsCompany = new global::System.Data.DataColumn("sCompany", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCompany);
                this.columnsName = new global::System.Data.DataColumn("sName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsName);
                this.columnsAddr1 = new global::System.Data.DataColumn("sAddr1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsAddr1);
                this.columnsAddr2 = new global::System.Data.DataColumn("sAddr2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsAddr2);
                this.columnsAddr3 = new global::System.Data.DataColumn("sAddr3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsAddr3);
                this.columnsCity = new global::System.Data.DataColumn("sCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCity);
                this.columnsRegion = new global::System.Data.DataColumn("sRegion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsRegion);
                this.columnsPostalCode = new global::System.Data.DataColumn("sPostalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsPostalCode);
                this.columnsCountry = new global::System.Data.DataColumn("sCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCountry);
                this.columnsPhone = new global::System.Data.DataColumn("sPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsPhone);
                this.columnsFax = new global::System.Data.DataColumn("sFax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsFax);
                this.columnsEmail = new global::System.Data.DataColumn("sEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsEmail);
                this.columnsCountryName = new global::System.Data.DataColumn("sCountryName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCountryName);
                this.columnpoNum = new global::System.Data.DataColumn("poNum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpoNum);
                this.columnlastPayTypeID = new global::System.Data.DataColumn("lastPayTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlastPayTypeID);
                this.columnexchgrate = new global::System.Data.DataColumn("exchgrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnexchgrate);
                this.columncarrierID = new global::System.Data.DataColumn("carrierID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncarrierID);
                this.columnshipCode = new global::System.Data.DataColumn("shipCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipCode);
                this.columnshipDate = new global::System.Data.DataColumn("shipDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipDate);
                this.columnlocalShipDate = new global::System.Data.DataColumn("localShipDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlocalShipDate);
                this.columnshipTrackID = new global::System.Data.DataColumn("shipTrackID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipTrackID);
                this.columnshipPriceTotal = new global::System.Data.DataColumn("shipPriceTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipPriceTotal);
                this.columnshipWeightTotal = new global::System.Data.DataColumn("shipWeightTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipWeightTotal);
                this.columnsubTotal = new global::System.Data.DataColumn("subTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsubTotal);
                this.columnsaleTotal = new global::System.Data.DataColumn("saleTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsaleTotal);
                this.columnshipTotal = new global::System.Data.DataColumn("shipTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipTotal);
                this.columnhandTotal = new global::System.Data.DataColumn("handTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnhandTotal);
                this.columntaxTotal = new global::System.Data.DataColumn("taxTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxTotal);
                this.columnorderTotal = new global::System.Data.DataColumn("orderTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorderTotal);
                this.columnwspTotal = new global::System.Data.DataColumn("wspTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnwspTotal);
                this.columnmsrTotal = new global::System.Data.DataColumn("msrTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmsrTotal);
                this.columnpcvTotal = new global::System.Data.DataColumn("pcvTotal", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpcvTotal);
                this.columnisInitial = new global::System.Data.DataColumn("isInitial", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisInitial);
                this.columnisRetail = new global::System.Data.DataColumn("isRetail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisRetail);
                this.columnisPaid = new global::System.Data.DataColumn("isPaid", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisPaid);
                this.columnisAutoship = new global::System.Data.DataColumn("isAutoship", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisAutoship);
                this.columnexternalReferenceID = new global::System.Data.DataColumn("externalReferenceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnexternalReferenceID);
                this.columnuser8 = new global::System.Data.DataColumn("user8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnuser8);
                this.columncarrierDesc = new global::System.Data.DataColumn("carrierDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncarrierDesc);
                this.columncarrier = new global::System.Data.DataColumn("carrier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncarrier);
                this.columnTrackURL = new global::System.Data.DataColumn("TrackURL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackURL);
                this.columnshipmentChargeCalcParam2 = new global::System.Data.DataColumn("shipmentChargeCalcParam2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipmentChargeCalcParam2);
                this.columncanShipBeforePaid = new global::System.Data.DataColumn("canShipBeforePaid", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncanShipBeforePaid);
                this.columnculture = new global::System.Data.DataColumn("culture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnculture);
                this.columndisplayname = new global::System.Data.DataColumn("displayname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndisplayname);
                this.columnfirstname = new global::System.Data.DataColumn("firstname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfirstname);
                this.columnsecondName = new global::System.Data.DataColumn("secondName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsecondName);
                this.columnlastname = new global::System.Data.DataColumn("lastname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlastname);
                this.columntitle = new global::System.Data.DataColumn("title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntitle);
                this.columnbirthday = new global::System.Data.DataColumn("birthday", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbirthday);
                this.columnaddress1 = new global::System.Data.DataColumn("address1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaddress1);
                this.columnaddress2 = new global::System.Data.DataColumn("address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaddress2);
                this.columnaddress3 = new global::System.Data.DataColumn("address3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaddress3);
                this.columncity = new global::System.Data.DataColumn("city", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncity);
                this.columnregion = new global::System.Data.DataColumn("region", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregion);
                this.columnpostalcode = new global::System.Data.DataColumn("postalcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpostalcode);
                this.columncountry = new global::System.Data.DataColumn("country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncountry);
                this.columnphone = new global::System.Data.DataColumn("phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnphone);
                this.columnphone2 = new global::System.Data.DataColumn("phone2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnphone2);
                this.columnfax = new global::System.Data.DataColumn("fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfax);
                this.columnmobile = new global::System.Data.DataColumn("mobile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmobile);
                this.columnemail = new global::System.Data.DataColumn("email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemail);
                this.columntaxID = new global::System.Data.DataColumn("taxID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxID);
                this.columncoappName = new global::System.Data.DataColumn("coappName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoappName);
                this.columncoapptaxID = new global::System.Data.DataColumn("coapptaxID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoapptaxID);
                this.columncoTitle = new global::System.Data.DataColumn("coTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoTitle);
                this.columncoFirstName = new global::System.Data.DataColumn("coFirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoFirstName);
                this.columncoBirthday = new global::System.Data.DataColumn("coBirthday", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncoBirthday);
                this.columncompany = new global::System.Data.DataColumn("company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompany);
                this.columncompanyTaxID = new global::System.Data.DataColumn("companyTaxID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncompanyTaxID);
                this.columnmaritalStatus = new global::System.Data.DataColumn("maritalStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmaritalStatus);
                this.columnbank1 = new global::System.Data.DataColumn("bank1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbank1);
                this.columnbank2 = new global::System.Data.DataColumn("bank2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbank2);
                this.columnbank3 = new global::System.Data.DataColumn("bank3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbank3);
                this.columnbank4 = new global::System.Data.DataColumn("bank4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbank4);
                this.columnbank5 = new global::System.Data.DataColumn("bank5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbank5);
                this.columnbank6 = new global::System.Data.DataColumn("bank6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbank6);
                this.columnbank7 = new global::System.Data.DataColumn("bank7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbank7);
                this.columnbank8 = new global::System.Data.DataColumn("bank8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbank8);
                this.columnprocessorRef = new global::System.Data.DataColumn("processorRef", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprocessorRef);
                this.columnAccountNumber = new global::System.Data.DataColumn("AccountNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccountNumber);
                this.columnInvoiceNumber = new global::System.Data.DataColumn("InvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceNumber);
                this.columnInvoiceDate = new global::System.Data.DataColumn("InvoiceDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceDate);
                this.columnLocalInvoiceDate = new global::System.Data.DataColumn("LocalInvoiceDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocalInvoiceDate);
                this.columntaxTotalLocal = new global::System.Data.DataColumn("taxTotalLocal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntaxTotalLocal);
                this.columnsubTotalLocal = new global::System.Data.DataColumn("subTotalLocal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsubTotalLocal);
                this.columnorderTotalLocal = new global::System.Data.DataColumn("orderTotalLocal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorderTotalLocal);
                this.columnshipTotalLocal = new global::System.Data.DataColumn("shipTotalLocal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipTotalLocal);
                this.columnshippingTax = new global::System.Data.DataColumn("shippingTax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshippingTax);
                this.columnshippingTaxLocal = new global::System.Data.DataColumn("shippingTaxLocal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshippingTaxLocal);
                this.columnagentName = new global::System.Data.DataColumn("agentName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnagentName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnorderID}, true));
                this.columnorderID.AllowDBNull = false;
                this.columnorderID.Unique = true;
                this.columnordDate.DateTimeMode = global::System.Data.DataSetDateTime.Unspecified;
                this.columnlocalOrdDate.DateTimeMode = global::System.Data.DataSetDateTime.Unspecified;
                this.columnshipDate.DateTimeMode = global::System.Data.DataSetDateTime.Unspecified;
                this.columnlocalShipDate.DateTimeMode = global::System.Data.DataSetDateTime.Unspecified;
                this.Locale = new global::System.Globalization.CultureInfo("en-US");
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public OrderRow NewOrderRow() {
                return ((OrderRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(OrderRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrderRowChanged != null)) {
                    this.OrderRowChanged(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrderRowChanging != null)) {
                    this.OrderRowChanging(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrderRowDeleted != null)) {
                    this.OrderRowDeleted(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrderRowDeleting != null)) {
                    this.OrderRowDeleting(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveOrderRow(OrderRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrdersDataSet ds = new OrdersDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "OrderDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DetailDataTable : global::System.Data.TypedTableBase<DetailRow> {
            
            private global::System.Data.DataColumn columnordProdID;
            
            private global::System.Data.DataColumn columnorderID;
            
            private global::System.Data.DataColumn columnsku;
            
            private global::System.Data.DataColumn columnunitDesc;
            
            private global::System.Data.DataColumn columnunitQty;
            
            private global::System.Data.DataColumn columnunitPCV;
            
            private global::System.Data.DataColumn columnunitWSP;
            
            private global::System.Data.DataColumn columnunitMSR;
            
            private global::System.Data.DataColumn columndiscountSum;
            
            private global::System.Data.DataColumn columndiscountSumLocal;
            
            private global::System.Data.DataColumn columnunitMSRLocal;
            
            private global::System.Data.DataColumn columnunitShipWeight;
            
            private global::System.Data.DataColumn columnunitShipPrice;
            
            private global::System.Data.DataColumn columndiscAmt;
            
            private global::System.Data.DataColumn columnfeatureAmt;
            
            private global::System.Data.DataColumn columntaxAmt;
            
            private global::System.Data.DataColumn columnpackageitems;
            
            private global::System.Data.DataColumn columntaxAmtLocal;
            
            private global::System.Data.DataColumn columnitemstatus;
            
            private global::System.Data.DataColumn columnlinenum;
            
            private global::System.Data.DataColumn columnComponentOf;
            
            private global::System.Data.DataColumn columnstatusDesc;
            
            private global::System.Data.DataColumn columnHarmonizationPrice;
            
            private global::System.Data.DataColumn columnHarmonizationCode;
            
            private global::System.Data.DataColumn columnHarmonizationCountryOrigin;
            
            private global::System.Data.DataColumn columnshiptype;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event DetailRowChangeEventHandler DetailRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event DetailRowChangeEventHandler DetailRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event DetailRowChangeEventHandler DetailRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event DetailRowChangeEventHandler DetailRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public DetailDataTable() {
                this.TableName = "Detail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal DetailDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected DetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn ordProdIDColumn {
                get {
                    return this.columnordProdID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn orderIDColumn {
                get {
                    return this.columnorderID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn skuColumn {
                get {
                    return this.columnsku;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn unitDescColumn {
                get {
                    return this.columnunitDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn unitQtyColumn {
                get {
                    return this.columnunitQty;
                }
            }
        }
    }
}
#pragma warning restore 1591
