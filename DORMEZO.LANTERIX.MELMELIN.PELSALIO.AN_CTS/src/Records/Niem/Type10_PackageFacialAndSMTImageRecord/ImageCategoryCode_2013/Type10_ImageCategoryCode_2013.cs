/*
 * Value element for the 2013 type 10 image category code. It keeps whatever record type the caller
 * passes and reports Info_10_003_IMT_2013 as its value descriptions.
 */
using System;

using System.Xml;
using System.Xml.Serialization;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.ImageCategoryCode_2013
{
    [XmlInclude(typeof(Info_10_003_IMT_2013))]
    public class Type10_ImageCategoryCode_2013 : ValueElement
    {
        /// <summary>
        /// Name and namespace used to identify this element in the XML.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageCategoryCode", Xml_Namespace.Biom);
        public Type10_ImageCategoryCode_2013() {}
        public Type10_ImageCategoryCode_2013(XmlNode root, UInt32 recType) : base(root, recType) {}
        public override ValueDescriptions ValueDescriptions
        {
            // Each read builds a new descriptions instance; unlike the bounding category code,
            // this class sets no cardinality of its own.
            get { return new Info_10_003_IMT_2013(); }
        }
    }
}
