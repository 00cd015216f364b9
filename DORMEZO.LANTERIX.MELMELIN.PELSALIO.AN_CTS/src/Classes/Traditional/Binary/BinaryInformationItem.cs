/*
 * Wraps the library's binary information item so it serializes under the XML type name
 * Binary_Information_Item and carries a public ValueDescriptions field next to the data given to
 * the base constructor.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary {
    [XmlType("Binary_Information_Item")]
    public class BinaryInformationItem : Library_AN.Fields.BinaryInformationItem {

        #region Properties and Attributes
        public ValueDescriptions ValueDescriptions;
        #endregion

        #region Constructors
        public BinaryInformationItem()
        {}

        /// <summary>
        /// Passes the byte array straight to the base constructor, which decides how it is stored.
        /// </summary>
        public BinaryInformationItem(byte[] data) : base(data)
        {}
        #endregion

        public override void Test()
        {
        }
    }
}
