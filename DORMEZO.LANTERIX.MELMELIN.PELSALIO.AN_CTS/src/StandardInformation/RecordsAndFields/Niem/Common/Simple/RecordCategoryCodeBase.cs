/*
 * Represents the Biom RecordCategoryCode element as a ValueElement. Its allowed values come from
 * an Info_XX_001_Niem_2011 description keyed by record type. The XML constructor hands the node
 * and record type straight to the base, and Test adds nothing to the base checks.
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
    public class RecordCategoryCodeBase : ValueElement
    {
        #region Variables

        public static readonly Xml_Information Info = new Xml_Information("RecordCategoryCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor leaves every member at its ValueElement default, which
        /// XmlSerializer needs in order to create instances.
        /// </summary>
        public RecordCategoryCodeBase()
        {
        }

        public RecordCategoryCodeBase(XElement root, uint recType) : base(root, recType)
        {
        }

        #endregion

        #region Properties

        public override ValueDescriptions ValueDescriptions
        {
            // A fresh description is built on each read from the current RecordType, so any later
            // change to RecordType is reflected.
            get { return new Info_XX_001_Niem_2011(RecordType); }
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();
        }

        #endregion
    }
}
