/*
 * Represents the transaction domain name, a plain value element whose parsing and tests are
 * inherited from ValueElement; it adds only its XML name and value description. The transaction
 * domain lists it as its one mandatory child.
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
    namespace TransactionDomain
    {
        namespace TransactionDomainName
        {
            public class Type01_TransactionDomainName : ValueElement
            {
                #region Initialization

                /// <summary>
                /// Parameterless constructor for XmlSerializer.
                /// </summary>
                public Type01_TransactionDomainName()
                {
                }

                /// <summary>
                /// Adds no setup, so cardinality and the leading-zero flag are whatever the base
                /// constructor sets.
                /// </summary>
                public Type01_TransactionDomainName(XElement root, uint recType)
                    : base(root, recType)
                {
                }

                #endregion
                /// <summary>
                /// Static and shared; the domain's Refine compares child names against this value.
                /// </summary>
                public static Xml_Information Info = new Xml_Information("TransactionDomainName", Xml_Namespace.Biom);

                public override ValueDescriptions ValueDescriptions
                {
                    // Each read creates a new description.
                    get { return new Info_01_013_DNM_2011(); }
                }
            }
        }
    }
}
