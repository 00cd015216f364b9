using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerprintSpatialSamplingRateType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType
{
    /// <summary>
    /// <c>ScannerYSpatialSamplingRate</c> is a class representing a $ScannerYSpatialSamplingRate element.
    /// </summary>
    public class ScannerYSpatialSamplingRate : FingerprintSpatialSamplingRateType.FingerprintSpatialSamplingRateType
    {
        /// <summary>
        /// Separate name so the Y rate maps to its own class, distinct from the X rate, in
        /// FingerCaptureDeviceType.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("ScannerYSpatialSamplingRate", Xml_Namespace.Common);

        /// <summary>
        /// <c>ScannerYSpatialSamplingRate()</c> creates a new `ScannerYSpatialSamplingRate` object.
        /// </summary>
        public ScannerYSpatialSamplingRate() 
            : base()
        {
            // A fresh result list per instance, so results recorded on the Y rate element stay
            // separate from the X rate and from the base type.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>ScannerYSpatialSamplingRate(root)</c> creates a new `ScannerYSpatialSamplingRate` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$ScannerYSpatialSamplingRate` object.</param>
        public ScannerYSpatialSamplingRate(XElement root)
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
