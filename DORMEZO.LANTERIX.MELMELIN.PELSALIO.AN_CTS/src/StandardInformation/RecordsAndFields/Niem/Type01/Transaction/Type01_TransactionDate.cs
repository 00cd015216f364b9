/*
 * Represents the transaction date element. All parsing is inherited from CaptureDateBase, and this
 * class only passes its own identifying strings and exposes its XML name.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionDate
    {
        /// <summary>
        /// Registers the year-month, full date, year and undefined element types with XmlSerializer
        /// so objects of these types can be serialized through base-typed references.
        /// </summary>
        [XmlInclude(typeof (YearMonth))]
        [XmlInclude(typeof (Date))]
        [XmlInclude(typeof (Year))]
        [XmlInclude(typeof (UndefinedElement))]
        public class Type01_TransactionDate : CaptureDateBase
        {
            #region Initialization

            /// <summary>
            /// Parameterless constructor required by XmlSerializer.
            /// </summary>
            public Type01_TransactionDate()
            {
            }

            /// <summary>
            /// Passes the strings "DAT" and "Date" to CaptureDateBase along with the XML root and
            /// the record type; the base constructor decides how they are used.
            /// </summary>
            public Type01_TransactionDate(XElement root, uint recType)
                : base(root, recType, "DAT", "Date")
            {
            }

            #endregion
            public static Xml_Information Info = new Xml_Information("TransactionDate", Xml_Namespace.Biom);
        }
    }
}
