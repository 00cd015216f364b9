using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;
using TC_DESC = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType.Elems.Description;
using TC_RC = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType.Elems.RequestCategory;
using TC_UD = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType.Elems.UserDefined;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.RequestType
{
    /// <summary>
    /// Definition: A element that describes the information requested from the receiving 
    /// organization, as part of a transmission with a data record, a data search request.
    /// </summary>
    public class Request : ContainerElement
    {
        private readonly string _typeSpecificPrefix;

        public Request()
        {
            Results = new List<Result>();
            MandatoryElements = new List<Xml_Information>
            {
                TC_RC.Info
            };
        }

        public Request(XElement root, 
            string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            Parse();
        }

        /// <summary>
        /// Parse runs from the constructor. Every child becomes exactly one entry in Elements, and
        /// unknown children are kept as UndefinedElement.
        /// </summary>
        protected override void Parse()
        {
            foreach (var child in RootNode.Elements())
                Refine(child);
        }

        /// <summary>
        /// Matching uses the prefixed fully qualified name. RequestCategory and Description are
        /// built without the prefix, while UserDefined receives it.
        /// </summary>
        public void Refine(XElement child)
        {
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_RC.Info.Name))
            {
                Elements.Add(new TC_RC(child));
                return;
            }

            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_UD.Info.Name))
            {
                Elements.Add(new TC_UD(child, _typeSpecificPrefix));
                return;
            }

            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_DESC.Info.Name))
            {
                Elements.Add(new TC_DESC(child));
                return;
            }

            Elements.Add(new UndefinedElement(child));
        }

        /// <summary>
        /// The base checks run first, including the presence of the mandatory RequestCategory. Then
        /// runs, and it adds nothing unless the category is exactly "Other".
        /// </summary>
        public override void Test()
        {
            base.Test();

            R18_and_R355_RequestCategory_Equals_Other_Detailed_Description_Present();
        }

        /// <summary>
        /// A missing or empty Description is INVALID under R-018. Text that names neither
        /// "RequestCategory" nor "Request Category", ignoring case, is a WARNING under R-355.
        /// Otherwise both rules are recorded as VALID.
        /// </summary>
        private void R18_and_R355_RequestCategory_Equals_Other_Detailed_Description_Present()
        {
            var reqCat = GetElementByType<TC_RC>();
            if (reqCat == null)
                return;

            if (!reqCat.Value.Equals("Other")) return;
            var desc = GetElementByType<TC_DESC>();

            if (desc == null)
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-018 - " +
                                      "If RequestCategory is \"Other\", then " +
                                      "Description must exist, cannot be null or " +
                                      "zero-length string, and must contain text since details shall be " +
                                      "included in the Description field.", eResult.Error,
                                      "Description Field not present."));
                return;
            }

            // Only null or zero-length text fails here. Whitespace-only text goes on to the phrase
            // search.
            switch (string.IsNullOrEmpty(desc.Value))
            {
                case true:
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-018 - " +
                                        "If RequestCategory is \"Other\", then " +
                                        "Description must exist, cannot be null or " +
                                        "zero-length string, and must contain text since details shall be " +
                                        "included in the Description field.", eResult.Error,
                                        "Description Field is present; no data found within field."));
                    break;
                default:
                    switch (desc.Value.IndexOf("RequestCategory",
                        System.StringComparison.OrdinalIgnoreCase))
                    {
                        // An index of 0 counts as found. For example, "Request Category pending"
                        // passes through the second search.
                        case int index when index < 0 && desc.Value.IndexOf("Request Category",
                                      System.StringComparison.OrdinalIgnoreCase) < 0:
                            Results.Add(new Result(eLevel.L2, "Quality Check Plan R-355 - " +
                                                    "If RequestCategory is \"Other\", then " +
                                                    "the details about the RequestCategory shall be included" +
                                                    " in the Description field.", eResult.Warning,
                                "Description Field is present; \"RequestCategory\" was not found " +
                                "within it."));
                            break;
                        // Success adds two VALID results, one for R-018 and one for R-355, in that
                        // order.
                        default:
                            Results.Add(new Result(eLevel.L2, "Quality Check Plan R-018 - " +
                                                   "If RequestCategory is \"Other\", then " +
                                                   "Description must exist, cannot be null or " +
                                                   "zero-length string, and must contain text since details shall be " +
                                                   "included in the Description field.", eResult.Ok));
                            Results.Add(new Result(eLevel.L2, "Quality Check Plan R-355 - " +
                                                   "If RequestCategory is \"Other\", then " +
                                                   "the details about the RequestCategory shall be included" +
                                                   " in the Description field.", eResult.Ok));
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Info holds the element name and the DNA data record namespace that parent containers
        /// compare against.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Request", Xml_Namespace.DNADataRecord);
    }
}
