/*
 * Abstract base for image formats that holds the raw image bytes in Data and leaves feature lookup
 * and validity testing to each derived format.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    /// <summary>
    /// XmlSerializer needs these attributes to write or read an ImageClass member that holds one of
    /// these subclasses.
    /// </summary>
    [XmlInclude(typeof(JPEG))]
    [XmlInclude(typeof(None))]
    [XmlInclude(typeof(PNG))]
    [XmlInclude(typeof(WSQ))]
    [XmlInclude(typeof(JPEG2000))]
    public abstract class ImageClass : IImage
    {
        public byte[] Data { get; set; }
        public abstract List<eImageFeature> GetAvailableFeatures();
        public abstract uint? GetFeature(eImageFeature feat);
        public abstract List<Result> Test(bool strict = true);

        public virtual eImageFormat Format { get; set; }
    }
}
