/*
 * Represents the transaction major version value as a plain value element; its only custom
 * behavior is the value description it returns.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionMajorVersionValue
    {
        public class Type01_TransactionMajorVersionValue : ValueElement
        {
            #region Initialization

            /// <summary>
            /// Parameterless constructor required by XmlSerializer.
            /// </summary>
            public Type01_TransactionMajorVersionValue()
            {
            }

            public Type01_TransactionMajorVersionValue(XElement root, uint recType)
                : base(root, recType)
            {
            }

            #endregion
            /// <summary>
            /// Read-only static name information shared by all instances.
            /// </summary>
            public static readonly Xml_Information Info = new Xml_Information("TransactionMajorVersionValue",
                Xml_Namespace.Biom);

            public override ValueDescriptions ValueDescriptions
            {
                // Leading zeros are enabled on the description object itself rather than on the
                // element, unlike the resolution elements, which set the element's
                // AllowLeadingZeros in their constructors. Because a new description is built on
                // each access, every returned instance carries the flag.
                get { return new Info_01_002_VER_Niem_Major_2011 {AllowLeadingZeros = true}; }
            }
        }
    }
}
