using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerprintSpatialSamplingRateType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType
{
    /// <summary>
    /// <c>ScannerXSpatialSamplingRate</c> is a class representing a $ScannerXSpatialSamplingRate element.
    /// </summary>
    public class ScannerXSpatialSamplingRate : FingerprintSpatialSamplingRateType.FingerprintSpatialSamplingRateType
    {
        /// <summary>
        /// Separate name so the X and Y rates, which share the same structure, map to different
        /// classes in FingerCaptureDeviceType.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("ScannerXSpatialSamplingRate", Xml_Namespace.Common);

        /// <summary>
        /// <c>ScannerXSpatialSamplingRate()</c> creates a new `ScannerXSpatialSamplingRate` object.
        /// </summary>
        public ScannerXSpatialSamplingRate() 
            : base()
        {
            // A fresh result list per instance, so results recorded on the X rate element stay
            // separate from the Y rate and from the base type.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>ScannerXSpatialSamplingRate(root)</c> creates a new `ScannerXSpatialSamplingRate` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$ScannerXSpatialSamplingRate` object.</param>
        public ScannerXSpatialSamplingRate(XElement root)
            : this()
        {
            // RootNode must be set before Parse, which uses the SamplesPerUnit and UnitDimension
            // refiners inherited from FingerprintSpatialSamplingRateType.
            RootNode = root;
            // Parse is called explicitly because the chained parameterless constructor never
            // parses.
            Parse();
        }
    }
}
