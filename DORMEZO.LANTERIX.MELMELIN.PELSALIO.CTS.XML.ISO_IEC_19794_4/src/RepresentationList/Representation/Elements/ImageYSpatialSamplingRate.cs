/*
 * Reads the Y spatial sampling rate through the FingerprintSpatialSamplingRateType base.
 * Construction from a node chains for an empty Results list, stores RootNode, and then runs the
 * base Parse, which depends on that node being set. Info names it in the FingerImageRecord
 * namespace.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerprintSpatialSamplingRateType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class ImageYSpatialSamplingRate : FingerprintSpatialSamplingRateType
    {
        #region Constructors

        public ImageYSpatialSamplingRate()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public ImageYSpatialSamplingRate(XElement root): this()
        {
            RootNode = root;
            Parse();
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("ImageYSpatialSamplingRate", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
