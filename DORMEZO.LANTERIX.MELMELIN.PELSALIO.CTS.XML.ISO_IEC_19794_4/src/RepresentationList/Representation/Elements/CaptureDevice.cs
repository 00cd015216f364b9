/*
 * Reads a capture-device element through the FingerCaptureDeviceType base. The node constructor
 * first gets an empty Results list by chaining, stores the node in RootNode, and only then calls
 * the base Parse, because parsing reads that node. Info gives the name in the FingerImageRecord
 * namespace.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements
{
    public class CaptureDevice : FingerCaptureDeviceType
    {
        #region Constructors

        public CaptureDevice()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        public CaptureDevice(XElement root): this()
        {
            RootNode = root;
            Parse();
        }

        #endregion

        #region Fields

        public static new Xml_Information Info = new Xml_Information("CaptureDevice", Xml_Namespace.FingerImageRecord);

        #endregion
    }
}
