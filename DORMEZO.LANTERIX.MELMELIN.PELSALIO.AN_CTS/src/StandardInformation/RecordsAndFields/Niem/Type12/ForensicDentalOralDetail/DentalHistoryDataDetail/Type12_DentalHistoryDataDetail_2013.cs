/*
 * Models field 9 of a type 12 record, a repeatable group holding a dental history's ADA reference
 * code and additional text. The XML constructor sets the field's number, mnemonic and cardinality
 * and marks the reference code as mandatory. It then runs Refine, which turns each child into its
 * element class and adds it to Elements.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalHistoryDataDetail
{
    [XmlInclude(typeof(Type12_DentalHistoryAdditionalDescriptiveText_2013))]
    [XmlInclude(typeof(Type12_DentalHistoryADAReferenceCode_2013))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type12_DentalHistoryDataDetail_2013 : FieldTypeElement
    {
        #region Public Constructors

        public static readonly Xml_Information Info = new Xml_Information("DentalHistoryDataDetail",
            Xml_Namespace.Biom);

        public Type12_DentalHistoryDataDetail_2013()
        {
        }

        public Type12_DentalHistoryDataDetail_2013(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 9;
            Mnemonic = "HDD";
            // A minimum of 0 lets the field be absent; the maximum is left null rather than a
            // number.
            CardinalityMin = 0;
            CardinalityMax = null;
            MandatoryElements = new List<Xml_Information>
            {
                Type12_DentalHistoryADAReferenceCode_2013.Info
            };
            // Runs last, after the field settings, so Elements is filled as soon as construction
            // ends; the parameterless constructor never calls it.
            Refine();
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Sealed, so the call in the constructor always runs this version.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (var item in RootNode.Elements())
            {
                //1.12.2
                if (item.FullyQualifiedName() == Type12_DentalHistoryADAReferenceCode_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalHistoryADAReferenceCode_2013(item, RecordType));
                }
                //1.12.4
                else if (item.FullyQualifiedName() == Type12_DentalHistoryAdditionalDescriptiveText_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type12_DentalHistoryAdditionalDescriptiveText_2013(item, RecordType));
                }
                //anything else
                else if (item.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    // Unknown names become an UndefinedElement tagged with this field's Info;
                    // children matching the comment name are dropped.
                    Elements.Add(new UndefinedElement(item, Info, RecordType));
                }
            }
        }

        #endregion Public Methods
    }
}
