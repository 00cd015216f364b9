/*
 * Builds and checks one representation element of a finger image record. Construction stores the
 * node and prefix; Parse then turns every child into a typed element through Refine, and
 * SetupImage finds the FingerImageData child, decodes its Base64 text, and keeps the detected
 * format and the decoded image. Test runs the base checks, attaches the decoded image's own
 * results to the FingerImageData child, and adds three cross-checks of the declared compression
 * name, width and height against the decoded image. If the image data is missing or not Base64,
 * FormattedImage stays null and the width and height checks report messages instead of comparing.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_4.Elements.RepresentationList.Representation
{
    public sealed class Representation : ContainerElement
    {
        #region Private Members

        /// <summary>
        /// Prefix that Refine joins with each known element name. It is set in the constructor
        /// before Parse runs, because construction parses at once.
        /// </summary>
        private readonly string _typeSpecificPrefix;

        #endregion

        #region Properties

        /// <summary>
        /// Decoded image built by SetupImage. It stays null when the FingerImageData child is
        /// missing or its text is not valid Base64, and ImageTests and the size checks test for
        /// that.
        /// </summary>
        private ImageClass FormattedImage { get; set; }
        /// <summary>
        /// Format detected from the decoded bytes. It keeps its default value when SetupImage
        /// returns early, and TestImageCompression compares against it either way.
        /// </summary>
        private eImageFormat ImageFormat { get; set; }

        #endregion

        #region Public Object Constructors
        public Representation()
        {
            Results = new System.Collections.Generic.List<Library.Classes.Result>();
        }

        /// <summary>
        /// Order matters here: the prefix must be stored before Parse, whose Refine reads it, and
        /// Parse must fill Elements before SetupImage looks up the FingerImageData child.
        /// </summary>
        public Representation(XElement root, string typeSpecificPrefix): this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            Parse();
            SetupImage();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Base checks run first. Image results then go to the FingerImageData child, and the three
        /// cross-check results are appended to this element in the order compression, width,
        /// height.
        /// </summary>
        public override void Test()
        {
            base.Test();

            ImageTests();

            Results.Add(TestImageCompression()); // Test Proposed #5
            Results.Add(TestImageWidth()); // Test Proposed #6
            Results.Add(TestImageHeight()); // Test Proposed #7
        }

        private void ImageTests()
        {
            var img = GetElementByType<FingerImageData>(); //Only going to one element deep for finger
            // With no image element or no decoded image there is nothing to attach, so this step
            // adds no result.
            if (img == null || FormattedImage == null)
            {
                return;
            }

            // These results go into the child's list, not this element's.
            img.Results.AddRange(FormattedImage.Test(true));
        }

        /// <summary>
        /// Compares the format detected from the bytes with the one named in
        /// ImageCompressionAlgorithmName. A missing name element yields a Message result rather
        /// than a comparison.
        /// </summary>
        private Library.Classes.Result TestImageCompression()
        {
            const eLevel level = eLevel.L3;
            const string name = "Proposed Test Number X5 - Representation.ImageCompressionAlgorithmName vs. Decoded Image Compression Type";

            var compFromString = GetElementByType<ImageCompressionAlgorithmName>();

            if (compFromString == null)
            {
                return new Library.Classes.Result(level, name, eResult.Message, "Representation.ImageCompressionAlgorithmName Element Missing");
            }

            // Example: the text "JP2_LS" maps to JPEG2000, so the pair is equal when SetupImage
            // detected JPEG2000 from the bytes.
            var fromStringEnum = ConvertXmlEnumerationToBioCtsEnum(compFromString.Value);

            return AssertTest.Equal(level,
                name,
                ImageFormat,
                fromStringEnum);
        }

        /// <summary>
        /// Maps XML compression names to image formats by exact, case-sensitive match. "None" and
        /// "BitPacked" both give Raw, "JP2" and "JP2_LS" both give JPEG2000, and any other text,
        /// including "jpg" or null, gives Unknown.
        /// </summary>
        private static eImageFormat ConvertXmlEnumerationToBioCtsEnum(string element)
        {
            switch (element)
            {
                case "None":
                    return eImageFormat.Raw;
                case "BitPacked":
                    return eImageFormat.Raw;
                case "JPG":
                    return eImageFormat.JPEG;
                case "WSQ":
                    return eImageFormat.WSQ;
                case "JP2":
                case "JP2_LS":
                    return eImageFormat.JPEG2000;
                case "PNG":
                    return eImageFormat.PNG;
                default:
                    return eImageFormat.Unknown;
            }
        }

        /// <summary>
        /// Runs its checks in order: the Width element is present, the decoded width is known, and
        /// the element text is an integer. Each failing step returns a Message result, and only
        /// when all pass are the two widths compared.
        /// </summary>
        private Library.Classes.Result TestImageWidth()
        {
            const eLevel level = eLevel.L3;
            const string name = "Proposed Test Number X6 - Representation.Width vs. Image.Width";
            var xmlWidthElement = GetElementByType<Width>();

            if (xmlWidthElement == null)
            {
                return new Library.Classes.Result(level, name, eResult.Message, "Representation.Width Element Missing");
            }

            var imageWidth = FormattedImage == null ? (uint?)null : FormattedImage.GetFeature(eImageFeature.Width);
            if (imageWidth == null)
            {
                return new Library.Classes.Result(level, name, eResult.Message, "Unable to Determine Image.Width");
            }

            int widthFromString;
            // int.TryParse accepts surrounding whitespace and a sign, so " 640 " parses to 640.
            // Text such as "640px", or a value beyond the int range, fails and is reported as not
            // numeric.
            bool parseable = int.TryParse(xmlWidthElement.Value, out widthFromString);

            if (!parseable)
            {
                return new Library.Classes.Result(level, name, eResult.Message, "Representation.Width was not Numeric");
            }

            return AssertTest.Equal(level,
                name,
                widthFromString,
                imageWidth);
        }

        /// <summary>
        /// Follows the same sequence as TestImageWidth, applied to Height and the decoded image
        /// height. For example, Height "480" against a decoded height of 480 reaches the
        /// comparison.
        /// </summary>
        private Library.Classes.Result TestImageHeight()
        {
            const eLevel level = eLevel.L3;
            const string name = "Proposed Test Number X7 - Representation.Height vs. Image.Height";
            var xmlHeightElement = GetElementByType<Height>();

            if (xmlHeightElement == null)
            {
                return new Library.Classes.Result(level, name, eResult.Message, "Representation.Height Element Missing");
            }

            var imageHeight = FormattedImage == null ? (uint?)null : FormattedImage.GetFeature(eImageFeature.Height);
            if (imageHeight == null)
            {
                return new Library.Classes.Result(level, name, eResult.Message, "Unable to Determine Image.Height");
            }

            int heightFromString;
            bool parseable = int.TryParse(xmlHeightElement.Value, out heightFromString);

            if (!parseable)
            {
                return new Library.Classes.Result(level, name, eResult.Message, "Representation.Height was not Numeric");
            }

            return AssertTest.Equal(level,
                name,
                heightFromString,
                imageHeight);
        }

        /// <summary>
        /// Fills ImageFormat and FormattedImage from the FingerImageData child. On a missing child
        /// or undecodable text it returns early and leaves both unset.
        /// </summary>
        private void SetupImage()
        {
            var imageElement = GetElementByType<FingerImageData>();
            if (imageElement == null)
            {
                return;
            }

            byte[] imageData;

            var success = GetBinaryImageValue(out imageData, imageElement.Value);
            if (!success)
            {
                return;
            }

            // The format is detected from the bytes themselves, not from the declared compression
            // name, so TestImageCompression compares two independent sources.
            ImageFormat = Image.GetImageFormat(imageData);

            FormattedImage = Image.GetImage(imageData, ImageFormat);
        }

        /// <summary>
        /// Decodes Base64 text without throwing. Any failure, such as invalid characters, a bad
        /// length or null input, yields an empty array and false, so callers must check the return
        /// value.
        /// </summary>
        public bool GetBinaryImageValue(out byte[] imageArray, string textInput)
        {
            try
            {
                imageArray = Convert.FromBase64String(textInput);
                return true;
            }
            catch (Exception)
            {
                imageArray = new byte[0];
                return false;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Each direct child becomes exactly one entry in Elements, in document order; deeper
        /// descendants are left to the child types.
        /// </summary>
        protected override void Parse()
        {
            foreach (var child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        /// <summary>
        /// Matches the child's fully qualified name against the prefix combined with each known
        /// name. The first match creates the typed element, and an unmatched child is kept as an
        /// UndefinedElement rather than dropped.
        /// </summary>
        public void Refine(XElement child)
        {
            //Finger Specific
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Position.Info.Name))
            {
                Elements.Add(new Position(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Impression.Info.Name))
            {
                Elements.Add(new Impression(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, BitDepth.Info.Name))
            {
                Elements.Add(new BitDepth(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Height.Info.Name))
            {
                Elements.Add(new Height(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Width.Info.Name))
            {
                Elements.Add(new Width(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, FingerImageData.Info.Name))
            {
                Elements.Add(new FingerImageData(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, ImageCompressionAlgorithmName.Info.Name))
            {
                Elements.Add(new ImageCompressionAlgorithmName(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, CaptureDateTime.Info.Name))
            {
                Elements.Add(new CaptureDateTime(child));
            }

            //Common
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, ImageXSpatialSamplingRate.Info.Name))
            {
                // The rate, ID, device and quality types parse their own content during
                // construction, while the value elements above only store their node.
                Elements.Add(new ImageXSpatialSamplingRate(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, ImageYSpatialSamplingRate.Info.Name))
            {
                Elements.Add(new ImageYSpatialSamplingRate(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, ImageCompressionAlgorithmID.Info.Name))
            {
                Elements.Add(new ImageCompressionAlgorithmID(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, CaptureDevice.Info.Name))
            {
                Elements.Add(new CaptureDevice(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, QualityList.Info.Name))
            {
                Elements.Add(new QualityList(child));
            }

            else
            {
                Elements.Add(new UndefinedElement(child));
            }
        }

        #endregion

        #region Public Fields

        /// <summary>
        /// Hides the base Info. RepresentationList lists it as mandatory and matches its children
        /// against this name.
        /// </summary>
        public static new Xml_Information Info = new Xml_Information("Representation", Xml_Namespace.Common);

        #endregion
    }
}
