/*
 * Wraps a supplementary message element, keeping its XML node and prefix, and tests it with the
 * inherited checks only.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
{
    public class SupplementaryMessage : ValueElement
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"SupplementaryMessage",
                                                                 Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;
        #endregion


        #region Constructors
        public SupplementaryMessage()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Results exists before Test runs.
        /// </summary>
        public SupplementaryMessage(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode          = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }
        #endregion


        #region Methods
        /// <summary>
        /// Unlike its sibling value elements, no allowed-value result is appended here, so the
        /// shown code places no limit on the message text.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
        #endregion
    }
}
