/*
 * Enumerations whose member names are the literal values placed in DAZzle's XML, with each
 * Description attribute giving the label the forms show instead. The Dazzle Settings class stores
 * several options as these enums, and its default values are the member names as strings, for
 * example "FIRST", "INTLFIRST" and "RECTPARCEL". Renaming a member therefore changes the XML
 * output and breaks those defaults. None of the members has an explicit number, so reordering them
 * changes the underlying integers.
 */
using System.ComponentModel;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    /// <summary>
    /// The values DAZzle's XML takes. Member names are written to the XML as they stand; the
    /// Description is what the forms show.
    /// </summary>
    public enum MailClassValue
    {
        /// <summary>
        /// FIRST is the default for the Domestic setting and INTLFIRST for International.
        /// </summary>
        [Description("First-Class Mail")]
        FIRST,
        [Description("Priority Mail")]
        PRIORITY,
        [Description("Parcel Post")]
        PARCELPOST,
        [Description("Media Mail")]
        MEDIAMAIL,
        [Description("Library Mail")]
        LIBRARYMAIL,
        [Description("Bound Printed Matter")]
        BOUNDPRINTEDMATTER,
        [Description("Express Mail")]
        EXPRESS,
        [Description("Presorted First-Class Mail")]
        PRESORTEDFIRST,
        [Description("Presorted Standard Mail")]
        PRESORTEDSTANDARD,
        [Description("First-Class Mail International")]
        INTLFIRST,
        [Description("Express Mail International")]
        INTLEXPRESS,
        [Description("Priority Mail International")]
        INTLPRIORITY,
        [Description("Global Express Guaranteed Non-Document")]
        INTLGXGNODOC,
        [Description("Global Express Guaranteed")]
        INTLGXG,
        [Description("Parcel Select")]
        PARCELSELECT,
        [Description("Retail Ground")]
        RETAILGROUND,
        [Description("Priority Mail Express")]
        PRIORITYEXPRESS,
        [Description("Priority Mail Express International")]
        INTLPRIORITYEXPRESS
    }

    /// <summary>
    /// RECTPARCEL is the default for the Packaging setting.
    /// </summary>
    public enum PackageTypeValue
    {
        [Description("Postcard")]
        POSTCARD,
        [Description("Envelope")]
        ENVELOPE,
        [Description("Flat")]
        FLAT,
        [Description("Rectangular Parcel")]
        RECTPARCEL,
        [Description("Non-Rectangular Parcel")]
        NONRECTPARCEL,
        [Description("Flat Rate Envelope")]
        FLATRATEENVELOPE,
        [Description("Flat Rate Box")]
        FLATRATEBOX
    }

    /// <summary>
    /// MERCHANDISE is the default for the CustomsContents setting.
    /// </summary>
    public enum ContentsTypeValue
    {
        [Description("Sample")]
        SAMPLE,
        [Description("Gift")]
        GIFT,
        [Description("Documents")]
        DOCUMENTS,
        [Description("Other")]
        OTHER,
        [Description("Merchandise")]
        MERCHANDISE,
        [Description("Returned Goods")]
        RETURNEDGOODS
    }

    public enum CustomsFormTypeValue
    {
        [Description("None")]
        NONE,
        [Description("GEM")]
        GEM,
        [Description("CN22")]
        CN22,
        [Description("CP72")]
        CP72
    }

    /// <summary>
    /// The XML gets OFF or ON while the form shows "None" or "USPS", so the written value and the
    /// label differ. OFF is the default for InsuredMail.
    /// </summary>
    public enum InsuredMailValue
    {
        [Description("None")]
        OFF,
        [Description("USPS")]
        ON,
        [Description("UPIC")]
        UPIC,
        [Description("Endicia")]
        ENDICIA
    }

    /// <summary>
    /// PRINTING is shown as "Print" and DAZ as "Verify", so the label does not match the XML value.
    /// </summary>
    public enum StartValue
    {
        [Description("Print")]
        PRINTING,
        [Description("Verify")]
        DAZ
    }

    /// <summary>
    /// ON is the first member, so default(OnOff) is ON. SignatureConfirmation sets its default to
    /// OFF by name.
    /// </summary>
    public enum OnOff
    {
        [Description("On")]
        ON,
        [Description("Off")]
        OFF
    }

    /// <summary>
    /// YES is the zero value here. TestMode defaults to NO and AutoClose to YES.
    /// </summary>
    public enum YesNo
    {
        [Description("Yes")]
        YES,
        [Description("No")]
        NO
    }

    /// <summary>
    /// The member names put uppercase TRUE or FALSE in the output, which a bool would not give.
    /// CustomsCertify defaults to TRUE.
    /// </summary>
    public enum TrueFalse
    {
        [Description("True")]
        TRUE,
        [Description("False")]
        FALSE
    }
}
