/*
 * Represents the Biom SourceExternalFileReferenceText element as a ValueElement built from the
 * node and record type only. Its value rules come from an Info_XX_994_EFR_2013 description.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    /// <summary>
    /// Lets XmlSerializer handle the description type when it is met in place of its base type.
    /// </summary>
    [XmlInclude(typeof(Info_XX_994_EFR_2013))]
    public class SourceExternalFileReferenceTextBase_2013 : ValueElement
    {
        public new static readonly Xml_Information Info = new Xml_Information("SourceExternalFileReferenceText", Xml_Namespace.Biom);

        #region Constructors

        public SourceExternalFileReferenceTextBase_2013()
        {
        }

        public SourceExternalFileReferenceTextBase_2013(XElement root, uint recType) : base(root, recType)
        {
        }

        #endregion

        #region Properties

        public override ValueDescriptions ValueDescriptions
        {
            // Unlike the segment coordinate classes, this description takes no field number. It
            // varies with RecordType alone and is rebuilt on every read.
            get { return new Info_XX_994_EFR_2013(RecordType); }
        }

        #endregion
    }
}
