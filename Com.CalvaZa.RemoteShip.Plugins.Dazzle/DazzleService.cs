/*
 * Holds the nine extra-service options of a package, which XmlSerializer writes as XML attributes.
 * Each option has a nullable backing field, a public property and a read-only companion named with
 * the Specified suffix. The getter reports ON (InsuredMailValue.ON for InsuredMail) while the
 * field is still null. The companion is true only once a value has been assigned. XmlSerializer
 * reads these companions, so an option never set is left out of the output rather than written as
 * ON, while one set explicitly, even to ON, is written.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class DazzleService
    {
        /// <summary>
        /// Null means the caller has not set this option. All nine backing fields start this way,
        /// and nothing in the class sets one back to null after assignment.
        /// </summary>
        private OnOff? _registeredMail = null;

        [XmlAttribute]
        public OnOff RegisteredMail
        {
            get { return _registeredMail ?? OnOff.ON; }
            set { _registeredMail = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer pairs the name RegisteredMail
        /// plus Specified with the RegisteredMail attribute and skips that attribute while this
        /// returns false.
        /// </summary>
        [XmlIgnore]
        public bool RegisteredMailSpecified
        {
            get { return _registeredMail != null; }
        }

        /// <summary>
        /// This option uses InsuredMailValue instead of OnOff but follows the same
        /// unset-means-omitted pattern.
        /// </summary>
        private InsuredMailValue? _insuredMail = null;

        [XmlAttribute]
        public InsuredMailValue InsuredMail
        {
            get { return _insuredMail ?? InsuredMailValue.ON; }
            set { _insuredMail = value; }
        }

        [XmlIgnore]
        public bool InsuredMailSpecified
        {
            get { return _insuredMail != null; }
        }

        private OnOff? _certifiedMail = null;

        [XmlAttribute]
        public OnOff CertifiedMail
        {
            get { return _certifiedMail ?? OnOff.ON; }
            set { _certifiedMail = value; }
        }

        [XmlIgnore]
        public bool CertifiedMailSpecified
        {
            get { return _certifiedMail != null; }
        }

        private OnOff? _restrictedDelivery = null;

        [XmlAttribute]
        public OnOff RestrictedDelivery
        {
            get { return _restrictedDelivery ?? OnOff.ON; }
            set { _restrictedDelivery = value; }
        }

        [XmlIgnore]
        public bool RestrictedDeliverySpecified
        {
            get { return _restrictedDelivery != null; }
        }

        private OnOff? _certificateOfMailing = null;

        [XmlAttribute]
        public OnOff CertificateOfMailing
        {
            get { return _certificateOfMailing ?? OnOff.ON; }
            set { _certificateOfMailing = value; }
        }

        [XmlIgnore]
        public bool CertificateOfMailingSpecified
        {
            get { return _certificateOfMailing != null; }
        }

        private OnOff? _returnReceipt = null;

        [XmlAttribute]
        public OnOff ReturnReceipt
        {
            get { return _returnReceipt ?? OnOff.ON; }
            set { _returnReceipt = value; }
        }

        [XmlIgnore]
        public bool ReturnReceiptSpecified
        {
            get { return _returnReceipt != null; }
        }

        private OnOff? _deliveryConfirmation = null;

        [XmlAttribute]
        public OnOff DeliveryConfirmation
        {
            get { return _deliveryConfirmation ?? OnOff.ON; }
            set { _deliveryConfirmation = value; }
        }

        [XmlIgnore]
        public bool DeliveryConfirmationSpecified
        {
            get { return _deliveryConfirmation != null; }
        }

        private OnOff? _signatureConfirmation = null;

        [XmlAttribute]
        public OnOff SignatureConfirmation
        {
            get { return _signatureConfirmation ?? OnOff.ON; }
            set { _signatureConfirmation = value; }
        }

        [XmlIgnore]
        public bool SignatureConfirmationSpecified
        {
            get { return _signatureConfirmation != null; }
        }

        private OnOff? _cod = null;

        [XmlAttribute]
        public OnOff Cod
        {
            // On a fresh instance Cod reads ON while CodSpecified is false, so the getter alone
            // cannot tell a default from an ON that was chosen.
            get { return _cod ?? OnOff.ON; }
            set { _cod = value; }
        }

        [XmlIgnore]
        public bool CodSpecified
        {
            get { return _cod != null; }
        }
    }
}
