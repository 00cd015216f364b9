/*
 * Reuses the shared gender element checks under the element name DonorGender.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems
{
    public class DonorGender : GenderType
    {
        #region Properties
        /// <summary>
        /// The new modifier hides the base type's Info, so code reading DonorGender.Info, as
        /// RepresentationDonor does, gets this name rather than the base one.
        /// </summary>
        public new static Xml_Information Info = new Xml_Information(@"DonorGender",
                                                                      Xml_Namespace.DNADataRecord);
        #endregion


        #region Constructors
        public DonorGender(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }
        #endregion
    }
}
