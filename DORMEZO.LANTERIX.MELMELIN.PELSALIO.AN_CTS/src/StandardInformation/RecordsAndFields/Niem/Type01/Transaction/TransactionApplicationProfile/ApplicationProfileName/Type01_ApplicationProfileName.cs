/*
 * Represents the Biom ApplicationProfileName element, which the Type-1 transaction application
 * profile creates as one of its children, as a plain ValueElement with no Refine step.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile.ApplicationProfileName
{
    public class Type01_ApplicationProfileName : ValueElement
    {
        public static new readonly Xml_Information Info = new Xml_Information("ApplicationProfileName", Xml_Namespace.Biom);

        #region Constructors

        public Type01_ApplicationProfileName()
        {
        }

        /// <summary>
        /// The node and record type go to the base unchanged, and no child parsing happens here.
        /// </summary>
        public Type01_ApplicationProfileName(XElement root, uint recType) : base(root, recType)
        {
        }

        #endregion

        public override ValueDescriptions ValueDescriptions
        {
            // The description takes no arguments, so it stays the same whatever RecordType holds.
            get { return new Info_01_016_APN_2011(); }
        }
    }
}
