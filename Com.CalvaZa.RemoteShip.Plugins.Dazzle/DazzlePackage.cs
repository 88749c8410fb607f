/*
 * Models one package record for XmlSerializer, mapping mail settings, dimensions, a customs
 * declaration, addresses and result fields onto child elements plus one ID attribute. Most
 * optional members are paired with a read-only XxxSpecified property. The serializer reads it to
 * decide whether to write Xxx, so a null nullable value, or a null or empty string, drops out of
 * the XML. Customs line items are kept in the CustomsEntity list, which is never serialized
 * itself. Six numbered groups of properties read and write list entries 0 to 5, so the XML carries
 * flat CustomsQuantity1 through CustomsHTS6 elements. The two dates are held in nullable fields
 * and cross the XML boundary only as fixed-format digit strings.
 */
using System;
using System.Collections.Generic;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{

    /// <summary>
    /// Serializable marks the class for runtime field serialization, which covers the two private
    /// nullable date fields. XmlSerializer does not need this attribute; it works only through the
    /// public properties and their XML attributes.
    /// </summary>
    [Serializable()]
    public class DazzlePackage
    {
        /// <summary>
        /// Holds the parsed transaction timestamp. It stays null until TransactionDateTimeString
        /// receives a non-empty string, and while it is null that string property returns null, so
        /// the element is left out. No other member of the class assigns it.
        /// </summary>
        private DateTime? _transactionDateTime;
        /// <summary>
        /// Holds the postmark day with no time part. It is filled only through PostmarkDateString,
        /// and that setter stores DateTime.MinValue rather than null when parsing fails, so a bad
        /// value still counts as set afterwards.
        /// </summary>
        private DateTime? _postmarkDate;

        /// <summary>
        /// XmlSerializer creates instances through this parameterless constructor before it assigns
        /// any property. The list created here lets every numbered customs setter call Add without
        /// a null check. Every numbered getter reads CustomsEntity.Count, so the list must exist
        /// before any of them runs.
        /// </summary>
        public DazzlePackage()
        {
            this.CustomsEntity = new List<DazzleCustoms>();
        }

        /// <summary>
        /// Written as an ID attribute on the package element rather than as a child element.
        /// Because Int32 is not nullable and has no Specified partner, it is always written, as 0
        /// when never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ID")]
        public Int32 Id { get; set; }

        /// <summary>
        /// MailClass, DateAdvance, PackageType and WeightOz are non-nullable and have no Specified
        /// partner. The serializer therefore always emits them, using the type's default value when
        /// the caller never assigned one.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public MailClassValue MailClass { get; set; }
        /// <summary>
        /// A plain Int32, so a package that never sets it is written with 0 rather than omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Int32 DateAdvance { get; set; }
        [System.Xml.Serialization.XmlElement()]
        public PackageTypeValue PackageType { get; set; }

        /// <summary>
        /// Nullable so the flag can be absent from the XML as well as true or false. When it is
        /// null, ReplyPostageSpecified is false and no element is written.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public TrueFalse? ReplyPostage { get; set; }

        /// <summary>
        /// Get-only and derived from the value, so there is nothing to set when reading. After
        /// deserialization it becomes true as soon as ReplyPostage receives a value, which keeps it
        /// consistent on a round trip.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ReplyPostageSpecified
        {
            get
            {
                return this.ReplyPostage.HasValue;
            }
        }

        /// <summary>
        /// Always written, including 0, because the decimal is not nullable and has no Specified
        /// partner.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public decimal WeightOz { get; set; }

        /// <summary>
        /// Width, Length and Depth are independent nullable values, each with its own Specified
        /// flag. Any subset can be sent; for example, Width 4 with Length and Depth null writes
        /// only the Width element.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public decimal? Width { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool WidthSpecified
        {
            get
            {
                return this.Width.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public decimal? Length { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool LengthSpecified
        {
            get
            {
                return this.Length.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public decimal? Depth { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool DepthSpecified
        {
            get
            {
                return this.Depth.HasValue;
            }
        }

        /// <summary>
        /// Stealth, OversizeRate, NonMachinable and ReturnToSender all follow the ReplyPostage
        /// pattern: null leaves the element out, and either enum value writes it.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public TrueFalse? Stealth { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool StealthSpecified
        {
            get
            {
                return this.Stealth.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public TrueFalse? OversizeRate { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool OversizeRateSpecified
        {
            get
            {
                return this.OversizeRate.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public TrueFalse? NonMachinable { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool NonMachinableSpecified
        {
            get
            {
                return this.NonMachinable.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public TrueFalse? ReturnToSender { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ReturnToSenderSpecified
        {
            get
            {
                return this.ReturnToSender.HasValue;
            }
        }

        /// <summary>
        /// Serialized as a nested Service element of type DazzleService. It has no Specified
        /// partner, so the serializer omits it only when the reference is null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Service", typeof(DazzleService))]
        public DazzleService Service { get; set; }

        /// <summary>
        /// Zero is a real value here: Value = 0 gives HasValue true, so ValueSpecified is true and
        /// an element containing 0 is written. Only null suppresses it.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public decimal? Value { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ValueSpecified
        {
            get
            {
                return Value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool DescriptionSpecified
        {
            get
            {
                // A null string would be omitted by the serializer anyway. This check adds the
                // empty string, so Description = "" also writes nothing.
                return !String.IsNullOrEmpty(this.Description);
            }
        }

        /// <summary>
        /// Nullable enum, so the form type can be left out entirely; a non-null value is always
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public CustomsFormTypeValue? CustomsFormType { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsFormTypeSpecified
        {
            get
            {
                return this.CustomsFormType.HasValue;
            }
        }
        /// <summary>
        /// The backing store for the customs line items. XmlIgnore keeps the list out of the XML,
        /// so the numbered properties below are the only XML path to it. Only indexes 0 to 5 are
        /// reachable that way, and a seventh or later entry stays in memory but is never written.
        /// The public setter can replace the list, and a null list makes every numbered getter and
        /// setter throw.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public IList<DazzleCustoms> CustomsEntity { get; set; }

        /// <summary>
        /// Slot 1 of the flat customs layout; each slot-n property maps to entry n-1 of
        /// CustomsEntity. This one maps entry 0's Quantity to the CustomsQuantity1 element.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsQuantity1
        {
            get
            {
                // The Count guard returns null instead of indexing an empty list. That null makes
                // CustomsQuantity1Specified false, so a package without customs items writes no
                // slot-1 elements.
                if (CustomsEntity.Count > 0)
                    return CustomsEntity[0].Quantity;
                return null;
            }
            set
            {
                // Creates entry 0 on demand. On a fresh package Count is 0, so one DazzleCustoms
                // is added, Count becomes 1, and Quantity is stored on it. A later
                // CustomsDescription1 or CustomsValue1 assignment sees Count 1, adds nothing, and
                // fills the same entry, so all six slot-1 properties share one object.
                if (CustomsEntity.Count < 1)
                    CustomsEntity.Add(new DazzleCustoms());
                // Assigning null still creates the entry when none exists; the new entry just has
                // a null Quantity, and its Specified flag stays false.
                CustomsEntity[0].Quantity = value;
            }
        }

        /// <summary>
        /// Derived from the getter, so it is false both when the list is empty and when entry 0
        /// exists but has no quantity.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsQuantity1Specified
        {
            get
            {
                return this.CustomsQuantity1.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsDescription1
        {
            get
            {
                if (CustomsEntity.Count > 0)
                    return CustomsEntity[0].Description;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 1)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[0].Description = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsDescription1Specified
        {
            get
            {
                // Unlike the Int32 and decimal slots, an empty description counts as absent, the
                // same rule Description uses.
                return !String.IsNullOrEmpty(CustomsDescription1);
            }
        }

        /// <summary>
        /// The weight slot is typed Int32?, while the value slot is decimal?. Fractional weights
        /// therefore cannot travel through these properties.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsWeight1
        {
            get
            {
                if (CustomsEntity.Count > 0)
                    return CustomsEntity[0].Weight;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 1)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[0].Weight = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsWeight1Specified
        {
            get
            {
                return this.CustomsWeight1.HasValue;
            }
        }

        /// <summary>
        /// A value of 0 is written, because only a null value makes CustomsValue1Specified false.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public decimal? CustomsValue1
        {
            get
            {
                if (CustomsEntity.Count > 0)
                    return CustomsEntity[0].Value;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 1)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[0].Value = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsValue1Specified
        {
            get
            {
                return this.CustomsValue1.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsCountry1
        {
            get
            {
                if (CustomsEntity.Count > 0)
                    return CustomsEntity[0].Country;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 1)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[0].Country = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsCountry1Specified
        {
            get
            {
                // Empty or null country strings are both omitted.
                return !String.IsNullOrEmpty(CustomsCountry1);
            }
        }

        /// <summary>
        /// Maps entry 0's HarmonizationCode to the CustomsHTS1 element name.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string CustomsHTS1
        {
            get
            {
                if (CustomsEntity.Count > 0)
                    return CustomsEntity[0].HarmonizationCode;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 1)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[0].HarmonizationCode = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsHTS1Specified
        {
            get
            {
                // This checks only for null, unlike the description and country checks. An empty
                // HarmonizationCode therefore still produces an empty CustomsHTS1 element, while a
                // null one produces nothing.
                return !(CustomsHTS1 == null);
            }
        }

        /// <summary>
        /// Slot 2 reads index 1 only when Count &gt; 1, that is, when at least two entries exist.
        /// With a single entry it returns null and the element is skipped.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsQuantity2
        {
            get
            {
                if (CustomsEntity.Count > 1)
                    return CustomsEntity[1].Quantity;
                return null;
            }
            set
            {
                // This setter adds at most one entry, so it expects slot 1 to exist already. From
                // Count 1 it appends the second entry and writes index 1. From Count 0 the list
                // grows only to Count 1, and the index-1 write then fails.
                if (CustomsEntity.Count < 2)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[1].Quantity = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsQuantity2Specified
        {
            get
            {
                // As with slot 1, the flag follows the getter, so it is false whenever fewer than
                // two entries exist.
                return this.CustomsQuantity2.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsDescription2
        {
            get
            {
                if (CustomsEntity.Count > 1)
                    return CustomsEntity[1].Description;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 2)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[1].Description = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsDescription2Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsDescription2);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsWeight2
        {
            get
            {
                if (CustomsEntity.Count > 1)
                    return CustomsEntity[1].Weight;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 2)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[1].Weight = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsWeight2Specified
        {
            get
            {
                return this.CustomsWeight2.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public decimal? CustomsValue2
        {
            get
            {
                if (CustomsEntity.Count > 1)
                    return CustomsEntity[1].Value;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 2)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[1].Value = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsValue2Specified
        {
            get
            {
                return this.CustomsValue2.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsCountry2
        {
            get
            {
                if (CustomsEntity.Count > 1)
                    return CustomsEntity[1].Country;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 2)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[1].Country = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsCountry2Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsCountry2);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsHTS2
        {
            get
            {
                if (CustomsEntity.Count > 1)
                    return CustomsEntity[1].HarmonizationCode;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 2)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[1].HarmonizationCode = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsHTS2Specified
        {
            get
            {
                // The same null-only check as CustomsHTS1: an empty code at index 1 is written as
                // an empty element.
                return !(CustomsHTS2 == null);
            }
        }

        /// <summary>
        /// Slot 3 uses index 2 and needs Count &gt; 2 to read. Its setters append one entry only
        /// when Count &lt; 3, so they rely on entries 0 and 1 being present.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsQuantity3
        {
            get
            {
                if (CustomsEntity.Count > 2)
                    return CustomsEntity[2].Quantity;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 3)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[2].Quantity = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsQuantity3Specified
        {
            get
            {
                return this.CustomsQuantity3.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsDescription3
        {
            get
            {
                if (CustomsEntity.Count > 2)
                    return CustomsEntity[2].Description;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 3)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[2].Description = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsDescription3Specified
        {
            get
            {
                // An empty slot-3 description is treated as absent.
                return !String.IsNullOrEmpty(CustomsDescription3);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsWeight3
        {
            get
            {
                if (CustomsEntity.Count > 2)
                    return CustomsEntity[2].Weight;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 3)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[2].Weight = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsWeight3Specified
        {
            get
            {
                return this.CustomsWeight3.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public decimal? CustomsValue3
        {
            get
            {
                if (CustomsEntity.Count > 2)
                    return CustomsEntity[2].Value;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 3)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[2].Value = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsValue3Specified
        {
            get
            {
                return this.CustomsValue3.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsCountry3
        {
            get
            {
                if (CustomsEntity.Count > 2)
                    return CustomsEntity[2].Country;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 3)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[2].Country = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsCountry3Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsCountry3);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsHTS3
        {
            get
            {
                if (CustomsEntity.Count > 2)
                    return CustomsEntity[2].HarmonizationCode;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 3)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[2].HarmonizationCode = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsHTS3Specified
        {
            get
            {
                return !(CustomsHTS3 == null);
            }
        }

        /// <summary>
        /// Slot 4 uses index 3. Reading needs at least four entries, and its setters expect three
        /// to exist already, because they add at most one.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsQuantity4
        {
            get
            {
                if (CustomsEntity.Count > 3)
                    return CustomsEntity[3].Quantity;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 4)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[3].Quantity = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsQuantity4Specified
        {
            get
            {
                return this.CustomsQuantity4.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsDescription4
        {
            get
            {
                if (CustomsEntity.Count > 3)
                    return CustomsEntity[3].Description;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 4)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[3].Description = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsDescription4Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsDescription4);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsWeight4
        {
            get
            {
                if (CustomsEntity.Count > 3)
                    return CustomsEntity[3].Weight;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 4)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[3].Weight = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsWeight4Specified
        {
            get
            {
                return this.CustomsWeight4.HasValue;
            }
        }

        /// <summary>
        /// A 0 in entry 3's Value is still written; only null is omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public decimal? CustomsValue4
        {
            get
            {
                if (CustomsEntity.Count > 3)
                    return CustomsEntity[3].Value;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 4)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[3].Value = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsValue4Specified
        {
            get
            {
                return this.CustomsValue4.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsCountry4
        {
            get
            {
                if (CustomsEntity.Count > 3)
                    return CustomsEntity[3].Country;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 4)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[3].Country = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsCountry4Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsCountry4);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsHTS4
        {
            get
            {
                if (CustomsEntity.Count > 3)
                    return CustomsEntity[3].HarmonizationCode;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 4)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[3].HarmonizationCode = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsHTS4Specified
        {
            get
            {
                return !(CustomsHTS4 == null);
            }
        }

        /// <summary>
        /// Slot 5 uses index 4, with the same one-entry-at-a-time growth rule: setters expect four
        /// entries to exist.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsQuantity5
        {
            get
            {
                if (CustomsEntity.Count > 4)
                    return CustomsEntity[4].Quantity;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 5)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[4].Quantity = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsQuantity5Specified
        {
            get
            {
                return this.CustomsQuantity5.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsDescription5
        {
            get
            {
                if (CustomsEntity.Count > 4)
                    return CustomsEntity[4].Description;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 5)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[4].Description = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsDescription5Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsDescription5);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsWeight5
        {
            get
            {
                if (CustomsEntity.Count > 4)
                    return CustomsEntity[4].Weight;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 5)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[4].Weight = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsWeight5Specified
        {
            get
            {
                return this.CustomsWeight5.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public decimal? CustomsValue5
        {
            get
            {
                if (CustomsEntity.Count > 4)
                    return CustomsEntity[4].Value;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 5)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[4].Value = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsValue5Specified
        {
            get
            {
                return this.CustomsValue5.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsCountry5
        {
            get
            {
                if (CustomsEntity.Count > 4)
                    return CustomsEntity[4].Country;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 5)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[4].Country = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsCountry5Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsCountry5);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsHTS5
        {
            get
            {
                if (CustomsEntity.Count > 4)
                    return CustomsEntity[4].HarmonizationCode;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 5)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[4].HarmonizationCode = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsHTS5Specified
        {
            get
            {
                // The null-only check again, so an empty code at index 4 still appears in the XML.
                return !(CustomsHTS5 == null);
            }
        }

        /// <summary>
        /// Slot 6 uses index 5 and is the last slot, so entries at index 6 and above in
        /// CustomsEntity have no XML representation. Setters expect five entries to exist already.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsQuantity6
        {
            get
            {
                if (CustomsEntity.Count > 5)
                    return CustomsEntity[5].Quantity;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 6)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[5].Quantity = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsQuantity6Specified
        {
            get
            {
                return this.CustomsQuantity6.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsDescription6
        {
            get
            {
                if (CustomsEntity.Count > 5)
                    return CustomsEntity[5].Description;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 6)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[5].Description = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsDescription6Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsDescription6);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public Int32? CustomsWeight6
        {
            get
            {
                if (CustomsEntity.Count > 5)
                    return CustomsEntity[5].Weight;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 6)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[5].Weight = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsWeight6Specified
        {
            get
            {
                return this.CustomsWeight6.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public decimal? CustomsValue6
        {
            get
            {
                if (CustomsEntity.Count > 5)
                    return CustomsEntity[5].Value;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 6)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[5].Value = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsValue6Specified
        {
            get
            {
                return this.CustomsValue6.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsCountry6
        {
            get
            {
                if (CustomsEntity.Count > 5)
                    return CustomsEntity[5].Country;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 6)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[5].Country = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsCountry6Specified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsCountry6);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string CustomsHTS6
        {
            get
            {
                if (CustomsEntity.Count > 5)
                    return CustomsEntity[5].HarmonizationCode;
                return null;
            }
            set
            {
                if (CustomsEntity.Count < 6)
                    CustomsEntity.Add(new DazzleCustoms());
                CustomsEntity[5].HarmonizationCode = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsHTS6Specified
        {
            get
            {
                // This closes the customs block. Across all six slots, the HTS flags test only for
                // null, while the description and country flags also reject empty strings.
                return !(CustomsHTS6 == null);
            }
        }

        /// <summary>
        /// Nullable enum with the usual pattern: null leaves it out, and any value is written.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public ContentsTypeValue? ContentsType { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ContentsTypeSpecified
        {
            get
            {
                return this.ContentsType.HasValue;
            }
        }

        /// <summary>
        /// The signer string is omitted when it is null or empty.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string CustomsSigner { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsSignerSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsSigner);
            }
        }

        /// <summary>
        /// The same TrueFalse? pattern as the other flags; it is written only when it has a value.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public TrueFalse? CustomsCertify { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsCertifySpecified
        {
            get
            {
                return this.CustomsCertify.HasValue;
            }
        }

        /// <summary>
        /// The endorsement text is written only when it is not null and not empty.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string EndorsementLine { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool EndorsementLineSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(EndorsementLine);
            }

        }

        /// <summary>
        /// ReferenceId has no Specified partner. A null reference is omitted by the serializer's
        /// default handling, but an empty string is written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string ReferenceId { get; set; }

        /// <summary>
        /// The recipient fields from here through ToPhone pair most strings with an IsNullOrEmpty
        /// flag, so blank address parts are dropped rather than sent as empty elements.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string ToName { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToNameSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToName);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToTitle { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToTitleSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToTitle);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToCompany { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToCompanySpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToCompany);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToAddress1 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToAddress1Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ToAddress1);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToAddress2 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToAddress2Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ToAddress2);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToAddress3 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToAddress3Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ToAddress3);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToCity { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToCitySpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToCity);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToState { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToStateSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToState);
            }
        }

        /// <summary>
        /// ToPostalCode has no Specified partner, so an empty string is written as an empty
        /// element, while ToZIP4 below is omitted when empty.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string ToPostalCode { get; set; }

        [System.Xml.Serialization.XmlElement()]
        public string ToZIP4 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToZIP4Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ToZIP4);
            }
        }

        /// <summary>
        /// ToCountry also lacks a Specified partner: null is omitted, and "" is written as an empty
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string ToCountry { get; set; }

        [System.Xml.Serialization.XmlElement()]
        public string ToDeliveryPoint { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToDeliveryPointSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToDeliveryPoint);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToCarrierRoute { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToCarrierRouteSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToCarrierRoute);
            }
        }

        /// <summary>
        /// The return code follows the address rule and is omitted when null or empty.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string ToReturnCode { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToReturnCodeSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToReturnCode);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToEMail { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToEMailSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToEMail);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ToPhone { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ToPhoneSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(ToPhone);
            }
        }

        /// <summary>
        /// ReturnAddress1 through ReturnAddress6 are six independent lines. Each is dropped when it
        /// is null or empty, so a gap leaves that line's element out rather than shifting later
        /// lines up.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string ReturnAddress1 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ReturnAddress1Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ReturnAddress1);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ReturnAddress2 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ReturnAddress2Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ReturnAddress2);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ReturnAddress3 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ReturnAddress3Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ReturnAddress3);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ReturnAddress4 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ReturnAddress4Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ReturnAddress4);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ReturnAddress5 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ReturnAddress5Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ReturnAddress5);
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string ReturnAddress6 { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool ReturnAddress6Specified
        {
            get
            {
                return !String.IsNullOrEmpty(ReturnAddress6);
            }
        }

        /// <summary>
        /// Status, Pic and TransactionID have no Specified partners, so only a null reference keeps
        /// them out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string Status { get; set; }

        /// <summary>
        /// The PIC element name differs from the property name, so code reading the XML must look
        /// for PIC, not Pic.
        /// </summary>
        [System.Xml.Serialization.XmlElement("PIC")]
        public string Pic { get; set; }

        /// <summary>
        /// Omitted when null or empty, like the other optional strings.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public string CustomsNumber { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool CustomsNumberSpecified
        {
            get
            {
                return !String.IsNullOrEmpty(CustomsNumber);
            }
        }

        /// <summary>
        /// Nullable, so a 0 postage is written and only null is left out.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public decimal? FinalPostage { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool FinalPostageSpecified
        {
            get
            {
                return this.FinalPostage.HasValue;
            }
        }

        [System.Xml.Serialization.XmlElement()]
        public string TransactionID { get; set; }

        /// <summary>
        /// A DateTime view of the transaction time that the serializer ignores. Its value comes
        /// only from the field that TransactionDateTimeString fills.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public DateTime TransactionDateTime
        {
            get
            {
                // When unset this returns default(DateTime), which is DateTime.MinValue. Callers
                // cannot tell "no timestamp" from that value here; TransactionDateTimeString
                // returning null is the reliable test.
                if (!this._transactionDateTime.HasValue)
                    return new DateTime();
                return this._transactionDateTime.Value;
            }
            set
            {
            }
        }

        /// <summary>
        /// The XML form of the transaction time, written under the element name
        /// TransactionDateTime.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TransactionDateTime")]
        public string TransactionDateTimeString
        {
            get
            {
                // Returning null when unset makes the serializer omit the element entirely.
                if (!this._transactionDateTime.HasValue)
                    return null;

                // Produces 14 digits with no separators: year, month and day, then hour, minute
                // and second on a 24-hour clock. For example, 9:05:07 in the evening ends in
                // 210507. The invariant culture keeps the digits independent of the thread's
                // culture.
                return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyyMMddHHmmss}", this._transactionDateTime.Value);
            }
            set
            {
                // Null or empty input returns early without clearing the field. An empty element
                // therefore leaves any earlier value in place, and on a fresh object the field
                // stays null.
                if (String.IsNullOrEmpty(value))
                    return;

                // ParseExact accepts only the exact 14-digit pattern; text such as 2105 fails with
                // a FormatException. This setter has no try block, so the exception leaves the
                // setter and deserialization of the package fails.
                this._transactionDateTime = DateTime.ParseExact(value, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The same read-only style view as TransactionDateTime, backed by _postmarkDate. It
        /// returns DateTime.MinValue both when unset and after a failed parse.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public DateTime PostmarkDate
        {
            get
            {
                if (!this._postmarkDate.HasValue)
                    return new DateTime();

                return this._postmarkDate.Value;
            }
            set
            {
            }
        }

        [System.Xml.Serialization.XmlElement("PostmarkDate")]
        public string PostmarkDateString
        {
            // The field is null only before any successful or failed parse, so only then is the
            // PostmarkDate element left out.
            get
            {
                if (!this._postmarkDate.HasValue)
                    return null;

                // Eight digits in year, month, day order. The time of day is dropped, so a value
                // read back always has a midnight time.
                return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyyMMdd}", this._postmarkDate.Value);
            }
            set
            {
                // As with the transaction time, an empty string leaves the field unchanged rather
                // than clearing it.
                if (String.IsNullOrEmpty(value))
                    return;

                // Unlike the transaction time, a malformed postmark does not fail deserialization;
                // the catch below absorbs the parse error.
                try
                {
                    this._postmarkDate = DateTime.ParseExact(value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    // The fallback stores DateTime.MinValue, so HasValue becomes true. For
                    // example, input abc lands here, and the getter then returns MinValue
                    // formatted as eight digits instead of null, so a reserialized package writes
                    // a PostmarkDate element it would otherwise have omitted.
                    this._postmarkDate = new DateTime();
                }
            }
        }

        /// <summary>
        /// RubberStamp1 and RubberStamp2 carry no XML attributes, but XmlSerializer still
        /// serializes public read/write properties as elements named after the property. With no
        /// Specified partners, each is omitted only when null.
        /// </summary>
        public string RubberStamp1 { get; set; }
        public string RubberStamp2 { get; set; }
    }
}
