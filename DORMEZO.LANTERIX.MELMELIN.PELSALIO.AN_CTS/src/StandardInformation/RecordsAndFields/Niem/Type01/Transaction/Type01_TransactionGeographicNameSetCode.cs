/*
 * Represents the geographic name set code element as a value element with a cardinality of zero or
 * one. Parsing and tests are inherited, and the class contributes its XML name and a description
 * type.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionGeographicNameSetCode
    {
        public class Type01_TransactionGeographicNameSetCode : ValueElement
        {
            #region Initialization

            /// <summary>
            /// Parameterless constructor used by XmlSerializer; it leaves cardinality unset.
            /// </summary>
            public Type01_TransactionGeographicNameSetCode()
            {
            }

            public Type01_TransactionGeographicNameSetCode(XElement root, uint recType)
                : base(root, recType)
            {
                // Set after the base constructor runs, so these bounds replace any the base
                // assigned.
                CardinalityMin = 0;
                CardinalityMax = 1;
            }

            #endregion
            /// <summary>
            /// Read-only static name information shared by every instance.
            /// </summary>
            public static readonly Xml_Information Info = new Xml_Information("TransactionGeographicNameSetCode",
                Xml_Namespace.Biom);

            public override ValueDescriptions ValueDescriptions
            {
                // A fresh description is returned on each access, so callers never share one
                // instance.
                get { return new Info_01_018_GNS_2013(); }
            }
        }
    }
}
