/*
 * Represents the Biom TransactionCategoryCode element of the Type-1 transaction as a ValueElement
 * that the base builds from the node and record type. Its value rules come from an
 * Info_01_004_TOT_2013 description.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCategory
{
    public class Type01_TransactionCategoryCode_2013 : ValueElement
    {
        public static new readonly Xml_Information Info = new Xml_Information("TransactionCategoryCode", Xml_Namespace.Biom);


        public Type01_TransactionCategoryCode_2013()
        {
        }

        /// <summary>
        /// The node and record type pass straight to the base, and no child parsing follows.
        /// </summary>
        public Type01_TransactionCategoryCode_2013(XElement root, uint recType) : base(root, recType)
        {
        }

        #region Properties

        public override ValueDescriptions ValueDescriptions
        {
            // The description is built without RecordType and anew on every read, so every
            // instance sees the same rules.
            get { return new Info_01_004_TOT_2013(); }
        }

        #endregion
    }
}
