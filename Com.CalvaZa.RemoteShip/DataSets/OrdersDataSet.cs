/*
 * Declares partial pieces of a typed DataSet: the change-event delegates, the order table's column
 * fields and row events, the detail table's column setup, the two row types and the event-argument
 * classes. The detail table builds its schema in InitClass by adding each column by name and type.
 * InitVars then rebinds the same fields by looking those names up in Columns, so the two methods
 * must use identical name strings. Warning 1591, about missing XML comments on public members, is
 * turned off for the whole file and restored at its end.
 */
#pragma warning disable 1591
// The members of the typed DataSet that OrdersDataSet.Designer.cs uses and does not hold itself.
namespace Com.CalvaZa.RemoteShip.DataSets {
    public partial class OrdersDataSet {

        /// <summary>
        /// Handlers receive the sender and an OrderRowChangeEvent, which holds the affected row and
        /// the DataRowAction applied to it.
        /// </summary>
        public delegate void OrderRowChangeEventHandler(object sender, OrderRowChangeEvent e);

        /// <summary>
        /// This has the same shape as the order delegate, but for detail rows.
        /// </summary>
        public delegate void DetailRowChangeEventHandler(object sender, DetailRowChangeEvent e);

        public partial class OrderDataTable {

            /// <summary>
            /// There is one cached DataColumn per order column, so the table can reach a column
            /// without looking up its name each time. Each field is null until it is assigned from
            /// the table's Columns collection.
            /// </summary>
            private global::System.Data.DataColumn
                columnorderID, columnsecureID, columnagentID, columnorigOrderID, columnshipStatus,
                columnordDate, columnlocalOrdDate, columnbCompany, columnbName, columnbAddr1, columnbAddr2,
                columnbAddr3, columnbCity, columnbRegion, columnbPostalCode, columnbCountry, columnbPhone,
                columnbFax, columnbEmail, columnbCountryName, columnsCompany, columnsName, columnsAddr1,
                columnsAddr2, columnsAddr3, columnsCity, columnsRegion, columnsPostalCode, columnsCountry,
                columnsPhone, columnsFax, columnsEmail, columnsCountryName, columnpoNum, columnlastPayTypeID,
                columnexchgrate, columncarrierID, columnshipCode, columnshipDate, columnlocalShipDate,
                columnshipTrackID, columnshipPriceTotal, columnshipWeightTotal, columnsubTotal,
                columnsaleTotal, columnshipTotal, columnhandTotal, columntaxTotal, columnorderTotal,
                columnwspTotal, columnmsrTotal, columnpcvTotal, columnisInitial, columnisRetail, columnisPaid,
                columnisAutoship, columnexternalReferenceID, columnuser8, columncarrierDesc, columncarrier,
                columnTrackURL, columnshipmentChargeCalcParam2, columncanShipBeforePaid, columnculture,
                columndisplayname, columnfirstname, columnsecondName, columnlastname, columntitle,
                columnbirthday, columnaddress1, columnaddress2, columnaddress3, columncity, columnregion,
                columnpostalcode, columncountry, columnphone, columnphone2, columnfax, columnmobile,
                columnemail, columntaxID, columncoappName, columncoapptaxID, columncoTitle, columncoFirstName,
                columncoBirthday, columncompany, columncompanyTaxID, columnmaritalStatus, columnbank1,
                columnbank2, columnbank3, columnbank4, columnbank5, columnbank6, columnbank7, columnbank8,
                columnprocessorRef, columnAccountNumber, columnInvoiceNumber, columnInvoiceDate,
                columnLocalInvoiceDate, columntaxTotalLocal, columnsubTotalLocal, columnorderTotalLocal,
                columnshipTotalLocal, columnshippingTax, columnshippingTaxLocal, columnagentName;

            /// <summary>
            /// All four order events use OrderRowChangeEventHandler, so every subscriber gets the
            /// row and the action through OrderRowChangeEvent.
            /// </summary>
            public event OrderRowChangeEventHandler OrderRowChanging;

            public event OrderRowChangeEventHandler OrderRowChanged;

            public event OrderRowChangeEventHandler OrderRowDeleting;

            public event OrderRowChangeEventHandler OrderRowDeleted;
        }

        public partial class DetailDataTable {

            /// <summary>
            /// Adds the 26 detail columns in order, each with its CLR type. Columns.Add creates the
            /// column, appends it and returns it, so each field and the table hold the same
            /// DataColumn. Calling this twice on one table throws DuplicateNameException at the
            /// first name.
            /// </summary>
            private void InitClass() {
                // The order of these calls sets each column's ordinal: ordProdID is 0 and shiptype
                // is 25.
                this.columnordProdID = base.Columns.Add("ordProdID", typeof(int));
                this.columnorderID = base.Columns.Add("orderID", typeof(int));
                this.columnsku = base.Columns.Add("sku", typeof(string));
                this.columnunitDesc = base.Columns.Add("unitDesc", typeof(string));
                this.columnunitQty = base.Columns.Add("unitQty", typeof(int));
                this.columnunitPCV = base.Columns.Add("unitPCV", typeof(int));
                this.columnunitWSP = base.Columns.Add("unitWSP", typeof(decimal));
                this.columnunitMSR = base.Columns.Add("unitMSR", typeof(decimal));
                this.columndiscountSum = base.Columns.Add("discountSum", typeof(decimal));
                this.columndiscountSumLocal = base.Columns.Add("discountSumLocal", typeof(decimal));
                this.columnunitMSRLocal = base.Columns.Add("unitMSRLocal", typeof(decimal));
                this.columnunitShipWeight = base.Columns.Add("unitShipWeight", typeof(decimal));
                this.columnunitShipPrice = base.Columns.Add("unitShipPrice", typeof(decimal));
                this.columndiscAmt = base.Columns.Add("discAmt", typeof(decimal));
                this.columnfeatureAmt = base.Columns.Add("featureAmt", typeof(decimal));
                this.columntaxAmt = base.Columns.Add("taxAmt", typeof(decimal));
                this.columnpackageitems = base.Columns.Add("packageitems", typeof(string));
                this.columntaxAmtLocal = base.Columns.Add("taxAmtLocal", typeof(decimal));
                // itemstatus and shiptype are byte columns, so only values from 0 to 255 fit.
                // Assigning 300, for example, is rejected.
                this.columnitemstatus = base.Columns.Add("itemstatus", typeof(byte));
                this.columnlinenum = base.Columns.Add("linenum", typeof(int));
                this.columnComponentOf = base.Columns.Add("ComponentOf", typeof(int));
                this.columnstatusDesc = base.Columns.Add("statusDesc", typeof(string));
                this.columnHarmonizationPrice = base.Columns.Add("HarmonizationPrice", typeof(decimal));
                this.columnHarmonizationCode = base.Columns.Add("HarmonizationCode", typeof(string));
                this.columnHarmonizationCountryOrigin = base.Columns.Add("HarmonizationCountryOrigin", typeof(string));
                this.columnshiptype = base.Columns.Add("shiptype", typeof(byte));
            }

            /// <summary>
            /// Rebinds every field to the column of the same name already in the table. The string
            /// indexer returns null for a name it cannot find, so any name that differs from the
            /// one in InitClass leaves its field null.
            /// </summary>
            internal void InitVars() {
                this.columnordProdID = base.Columns["ordProdID"];
                this.columnorderID = base.Columns["orderID"];
                this.columnsku = base.Columns["sku"];
                this.columnunitDesc = base.Columns["unitDesc"];
                this.columnunitQty = base.Columns["unitQty"];
                this.columnunitPCV = base.Columns["unitPCV"];
                this.columnunitWSP = base.Columns["unitWSP"];
                this.columnunitMSR = base.Columns["unitMSR"];
                this.columndiscountSum = base.Columns["discountSum"];
                this.columndiscountSumLocal = base.Columns["discountSumLocal"];
                this.columnunitMSRLocal = base.Columns["unitMSRLocal"];
                this.columnunitShipWeight = base.Columns["unitShipWeight"];
                this.columnunitShipPrice = base.Columns["unitShipPrice"];
                this.columndiscAmt = base.Columns["discAmt"];
                this.columnfeatureAmt = base.Columns["featureAmt"];
                this.columntaxAmt = base.Columns["taxAmt"];
                this.columnpackageitems = base.Columns["packageitems"];
                this.columntaxAmtLocal = base.Columns["taxAmtLocal"];
                this.columnitemstatus = base.Columns["itemstatus"];
                this.columnlinenum = base.Columns["linenum"];
                // The name lookup is case-sensitive first and falls back to a case-insensitive
                // match only when no exact match exists. Keeping the same casing as InitClass
                // avoids relying on that fallback.
                this.columnComponentOf = base.Columns["ComponentOf"];
                this.columnstatusDesc = base.Columns["statusDesc"];
                this.columnHarmonizationPrice = base.Columns["HarmonizationPrice"];
                this.columnHarmonizationCode = base.Columns["HarmonizationCode"];
                this.columnHarmonizationCountryOrigin = base.Columns["HarmonizationCountryOrigin"];
                this.columnshiptype = base.Columns["shiptype"];
            }
        }

        public partial class OrderRow : global::System.Data.DataRow {

            /// <summary>
            /// The constructor is internal, and the DataRowBuilder comes from the owning table,
            /// which ties the row to that table's schema. Code outside the assembly therefore gets
            /// rows through the table, not through new.
            /// </summary>
            internal OrderRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }

        public partial class DetailRow : global::System.Data.DataRow {

            /// <summary>
            /// This follows the same pattern as OrderRow, but for the detail table's schema.
            /// </summary>
            internal DetailRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        /// Both fields are set once in the constructor and are never reassigned within this class.
        /// </summary>
        public class OrderRowChangeEvent : global::System.EventArgs {

            private OrderRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// The row is stored exactly as passed, with no null check.
            /// </summary>
            public OrderRowChangeEvent(OrderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }

        /// <summary>
        /// It declares no members of its own, so detail handlers get nothing beyond a plain
        /// EventArgs.
        /// </summary>
        public class DetailRowChangeEvent : global::System.EventArgs {
        }
    }
}
#pragma warning restore 1591
