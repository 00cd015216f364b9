/*
 * Matches Type01_TransactionMinorVersionValue_2011 in element name, namespace and leading-zero
 * handling. The only difference is that its value descriptions come from
 * Info_01_002_VER_Niem_Minor_2013.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionMinorVersionValue
{
    public class Type01_TransactionMinorVersionValue_2013 : ValueElement
    {
        /// <summary>
        /// A parameterless constructor, such as XmlSerializer requires; it leaves AllowLeadingZeros
        /// at the base default.
        /// </summary>
        public Type01_TransactionMinorVersionValue_2013()
        {
        }

        public Type01_TransactionMinorVersionValue_2013(XElement root, uint recType)
            : base(root, recType)
        {
            AllowLeadingZeros = true;
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // A new description object is built on every read, and its AllowLeadingZeros is
                // set to true so the description agrees with the element.
                return new Info_01_002_VER_Niem_Minor_2013()
                {
                    AllowLeadingZeros = true
                };
            }
        }

        public static readonly Xml_Information Info = new Xml_Information("TransactionMinorVersionValue", Xml_Namespace.Biom);
    }
}
