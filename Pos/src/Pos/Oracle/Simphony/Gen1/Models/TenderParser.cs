/*
 * Defines the XmlSerializer shapes for a tender media export and reduces them to id/name options.
 * XmlSerializer fills DbTenderMediaRoot from a "root" element holding repeated DbTenderMedia
 * records, each with an optional Preambles block. TenderParser then walks the records, skipping
 * any without an ObjectNumber. Only ObjectNumber and Name reach the output, so the other fields
 * are carried but unused here.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models
{
    /// <summary>
    /// One tender media record. Every scalar is kept as raw text, so numbers and option bits still
    /// need parsing by any consumer. The XmlRoot name only applies when this type is deserialized
    /// as the document root. When nested, the element name comes from the XmlElement on
    /// DbTenderMediaRoot.DbTenderMedia.
    /// </summary>
    [XmlRoot(ElementName = "DbTenderMedia")]
    public class DbTenderMedia
    {
        [XmlElement(ElementName = "TendMedID")]
        public string TendMedID { get; set; }

        [XmlElement(ElementName = "HierStrucID")]
        public string HierStrucID { get; set; }

        /// <summary>
        /// Becomes TenderOption.Id. If the element is absent, XmlSerializer leaves this null and
        /// TenderParser drops the record.
        /// </summary>
        [XmlElement(ElementName = "ObjectNumber")]
        public string ObjectNumber { get; set; }

        /// <summary>
        /// TenderParser reads only StringText from this object and does not null-check it.
        /// </summary>
        [XmlElement(ElementName = "Name")]
        public Name Name { get; set; }

        [XmlElement(ElementName = "TendMedType")]
        public string TendMedType { get; set; }

        [XmlElement(ElementName = "OptionBits")]
        public string OptionBits { get; set; }

        [XmlElement(ElementName = "DatabasePrintOptionBits")]
        public string DatabasePrintOptionBits { get; set; }

        [XmlElement(ElementName = "Nlu")]
        public string Nlu { get; set; }

        [XmlElement(ElementName = "TransDfltMain")]
        public string TransDfltMain { get; set; }

        [XmlElement(ElementName = "MainMenuLvlIndex")]
        public string MainMenuLvlIndex { get; set; }

        [XmlElement(ElementName = "TransDfltSub")]
        public string TransDfltSub { get; set; }

        [XmlElement(ElementName = "SubMenuLvlIndex")]
        public string SubMenuLvlIndex { get; set; }

        [XmlElement(ElementName = "ChargedTipSvcChgNumber")]
        public string ChargedTipSvcChgNumber { get; set; }

        [XmlElement(ElementName = "Halo")]
        public string Halo { get; set; }

        [XmlElement(ElementName = "PrivilegeGrp")]
        public string PrivilegeGrp { get; set; }

        [XmlElement(ElementName = "InterfaceIndex")]
        public string InterfaceIndex { get; set; }

        [XmlElement(ElementName = "EstimatedTip")]
        public string EstimatedTip { get; set; }

        [XmlElement(ElementName = "SecondaryFloorPcnt")]
        public string SecondaryFloorPcnt { get; set; }

        [XmlElement(ElementName = "BaseFloor")]
        public string BaseFloor { get; set; }

        [XmlElement(ElementName = "SecondaryFloor")]
        public string SecondaryFloor { get; set; }

        [XmlElement(ElementName = "InitialAuth")]
        public string InitialAuth { get; set; }

        [XmlElement(ElementName = "DefaultTipPcnt")]
        public string DefaultTipPcnt { get; set; }

        [XmlElement(ElementName = "IconNumber")]
        public string IconNumber { get; set; }

        [XmlElement(ElementName = "QuickServiceLimit")]
        public string QuickServiceLimit { get; set; }

        [XmlElement(ElementName = "OfflineEstimatedTip")]
        public string OfflineEstimatedTip { get; set; }

        [XmlElement(ElementName = "MaxUnauthAmount")]
        public string MaxUnauthAmount { get; set; }

        [XmlElement(ElementName = "OfflineLimit")]
        public string OfflineLimit { get; set; }

        [XmlElement(ElementName = "AltVoucherTrailerLimit")]
        public string AltVoucherTrailerLimit { get; set; }

        [XmlElement(ElementName = "TrServicesServNameID")]
        public string TrServicesServNameID { get; set; }

        [XmlElement(ElementName = "RptGrpObjNum")]
        public string RptGrpObjNum { get; set; }

        [XmlElement(ElementName = "SluIndex")]
        public string SluIndex { get; set; }

        [XmlElement(ElementName = "HhtSluIndex")]
        public string HhtSluIndex { get; set; }

        [XmlElement(ElementName = "ChangeSetObjNum")]
        public string ChangeSetObjNum { get; set; }

        [XmlElement(ElementName = "SRMPayType")]
        public string SRMPayType { get; set; }

        [XmlElement(ElementName = "InsignificantDigits")]
        public string InsignificantDigits { get; set; }

        [XmlElement(ElementName = "OrderDevices")]
        public string OrderDevices { get; set; }

        [XmlElement(ElementName = "OrderDevicesDisabled")]
        public string OrderDevicesDisabled { get; set; }

        [XmlElement(ElementName = "MainLevels")]
        public string MainLevels { get; set; }

        [XmlElement(ElementName = "SubLevels")]
        public string SubLevels { get; set; }

        [XmlElement(ElementName = "TaxExempt")]
        public string TaxExempt { get; set; }

        /// <summary>
        /// A nested element holding the record's preamble rows. TenderParser ignores it.
        /// </summary>
        [XmlElement(ElementName = "Preambles")]
        public Preambles Preambles { get; set; }
    }

    [XmlRoot(ElementName = "root")]
    public class DbTenderMediaRoot
    {
        /// <summary>
        /// With XmlElement on a list, the DbTenderMedia elements repeat directly under "root" with
        /// no wrapper element.
        /// </summary>
        [XmlElement(ElementName = "DbTenderMedia")]
        public List<DbTenderMedia> DbTenderMedia { get; set; }
    }

    /// <summary>
    /// One preamble row of a tender media record. It repeats TendMedID and HierStrucID, and keeps
    /// all values as strings.
    /// </summary>
    [XmlRoot(ElementName = "DbTmedPreambles")]
    public class DbTmedPreambles
    {
        [XmlElement(ElementName = "TenderMediaPreambleID")]
        public string TenderMediaPreambleID { get; set; }

        [XmlElement(ElementName = "HierStrucID")]
        public string HierStrucID { get; set; }

        [XmlElement(ElementName = "TendMedID")]
        public string TendMedID { get; set; }

        [XmlElement(ElementName = "StartPreamble")]
        public string StartPreamble { get; set; }

        [XmlElement(ElementName = "PreambleLength")]
        public string PreambleLength { get; set; }

        [XmlElement(ElementName = "AutoOnly")]
        public string AutoOnly { get; set; }
    }

    [XmlRoot(ElementName = "Preambles")]
    public class Preambles
    {
        /// <summary>
        /// DbTmedPreambles elements repeat directly inside Preambles, with no extra container.
        /// </summary>
        [XmlElement(ElementName = "DbTmedPreambles")]
        public List<DbTmedPreambles> DbTmedPreambles { get; set; }
    }

    public class TenderParser
    {
        /// <summary>
        /// The root is kept as given. Each Parse call walks it again and builds a new list.
        /// </summary>
        private readonly DbTenderMediaRoot root;

        public TenderParser(DbTenderMediaRoot root)
        {
            this.root = root;
        }

        public List<Pos.Sdk.Protos.TenderOption> Parse()
        {
            var menu = new List<Pos.Sdk.Protos.TenderOption>();
            foreach (var item in root.DbTenderMedia)
            {
                // The ObjectNumber filter is the only one. For example, three records where one
                // lacks ObjectNumber yield two options. A record that has an ObjectNumber but no
                // Name throws.
                if (item.ObjectNumber != null)
                {
                    menu.Add(new Pos.Sdk.Protos.TenderOption
                    {
                        Id = item.ObjectNumber,
                        Name = item.Name.StringText,
                    });
                }
                
            }
            // Options keep the order of the DbTenderMedia elements in the source.
            return menu;
        }
    }
}
