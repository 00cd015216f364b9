using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.FingerCaptureDeviceType
{
    /// <summary>
    /// <c>FingerCaptureDeviceType</c> is a class representing a $FingerCaptureDeviceType element.
    /// </summary>
    public class FingerCaptureDeviceType : ContainerElement
    {
        /// <summary>
        /// The container for a capture device. Its refiners map DeviceID, the X and Y sampling
        /// rates, CertificationIDList and Technology, and each of these builds its own subtree in
        /// its constructor.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("FingerCaptureDeviceType", Xml_Namespace.Common);

        /// <summary>
        /// <c>FingerCaptureDeviceType()</c> creates a new `FingerCaptureDeviceType` object.
        /// </summary>
        public FingerCaptureDeviceType() 
            : base()
        {
            // A fresh result list per instance, so results recorded on one device element stay
            // separate from others.
            Results = new List<Library.Classes.Result>();
        }

        /// <summary>
        /// <c>FingerCaptureDeviceType(root)</c> creates a new `FingerCaptureDeviceType` object from an XElement.
        /// </summary>
        /// <param name="root">An XElement representing the `$FingerCaptureDeviceType` object.</param>
        public FingerCaptureDeviceType(XElement root)
            : this()
        {
            // RootNode must be set before Parse, because Parse walks these children to build the
            // element objects.
            RootNode = root;
            // A single call here builds the whole device tree, because each nested container
            // parses itself inside its own constructor.
            Parse();
        }

        /// <summary>
        /// <c>ElementRefiners</c> is a Lambda Dictionary formatted as:
        /// <c>{ `ElementName`, (XElement, string) => new `ElementClass` } (XElement)</c>.
        /// It maps each non-pre-existing element name to a function that creates a new element object from an XElement.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<XElement, string, Element>>()
        {
            { DeviceID.Info.Name, (child, _) => new DeviceID(child) },
            { ScannerXSpatialSamplingRate.Info.Name, (child, _) => new ScannerXSpatialSamplingRate(child) },
            { ScannerYSpatialSamplingRate.Info.Name, (child, _) => new ScannerYSpatialSamplingRate(child) },
            { CertificationIDList.CertificationIDList.Info.Name, (child, _) => new CertificationIDList.CertificationIDList(child) },
            { Technology.Info.Name, (child, _) => new Technology(child) }
        };
    }
}
