/*
 * Represents the TransactionMinorVersionValue element of a Type 1 record in the Biom namespace as
 * a value element. It takes its value descriptions from Info_01_002_VER_Niem_Minor_2011 and
 * permits leading zeros.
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
    public class Type01_TransactionMinorVersionValue_2011 : ValueElement
    {
        /// <summary>
        /// A parameterless constructor, such as XmlSerializer requires; it sets nothing, so
        /// AllowLeadingZeros keeps whatever the base default is.
        /// </summary>
        public Type01_TransactionMinorVersionValue_2011()
        {
        }

        public Type01_TransactionMinorVersionValue_2011(XElement root, uint recType)
            : base(root, recType)
        {
            // Only this constructor turns the flag on for the element itself.
            AllowLeadingZeros = true;
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // A new description object is built on every read, and its AllowLeadingZeros is
                // set to true so it agrees with the element's own flag.
                return new Info_01_002_VER_Niem_Minor_2011()
                {
                    AllowLeadingZeros = true
                };
            }
        }

        public static readonly Xml_Information Info = new Xml_Information("TransactionMinorVersionValue", Xml_Namespace.Biom);
    }
}
