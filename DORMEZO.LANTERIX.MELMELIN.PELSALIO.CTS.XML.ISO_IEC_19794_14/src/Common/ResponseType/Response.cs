/*
 * Parses a Response element into typed children and runs the response-level quality checks. The
 * XElement constructor stores the node and prefix and parses at once. It wraps each direct child
 * as a ResponseCategory, RespondingToProfileId, RespondingToPedigreeId, UserDefined, MatchQuality,
 * Description or UndefinedElement. Test runs the inherited container checks, with ResponseCategory
 * as the one mandatory child. It then runs three rules that each look up the category first and do
 * nothing when it is missing, adding results to the shared Results list in call order.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Collections.Generic;
using System.Xml.Linq;
using TC_CS = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems.ResponseCategory;
using TC_D = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems.Description;
using TC_MQ = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems.MatchQuality;
using TC_RTPI = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems.RespondingToProfileId;
using TC_RTP_ID = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems.RespondingToPedigreeId;
using TC_UD_R = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType.Elems.UserDefined;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.ResponseType
{
    /// <summary>
    /// Definition: An element that describes the response from the receiving organization to the 
    /// sending organization due to the transmission of a data record,  the submission of a search 
    /// request, or other action.
    /// </summary>
    public class Response : ContainerElement
    {
        /// <summary>
        /// Prefix joined to every known name during matching and passed on to every typed child
        /// constructor.
        /// </summary>
        private readonly string _typeSpecificPrefix;

        public Response()
        {
            Results = new List<Result>();
            // ResponseCategory is the only mandatory child listed. Of the others, only
            // Description, RespondingToProfileId and MatchQuality appear in the conditional rules
            // below.
            MandatoryElements = new List<Xml_Information>
            {
                TC_CS.Info
            };
        }

        public Response(XElement root, string typeSpecificPrefix) : this()
        {
            // Both fields must be assigned before Parse, because Refine builds the expected names
            // from _typeSpecificPrefix.
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            Parse();
        }

        protected override void Parse()
        {
            // Visits direct children only, in document order, adding one Elements entry per child.
            foreach (var child in RootNode.Elements())
                Refine(child);
        }

        /// <summary>
        /// Tries six known names in turn and stops at the first whose prefixed form equals the
        /// child's fully qualified name. The names all differ, so the order does not change the
        /// outcome. A child with an unknown name or another prefix becomes an UndefinedElement
        /// rather than being dropped.
        /// </summary>
        public void Refine(XElement child)
        {
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_CS.Info.Name))
            {
                Elements.Add(new TC_CS(child, _typeSpecificPrefix));
                return;
            }

            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_RTPI.Info.Name))
            {
                Elements.Add(new TC_RTPI(child, _typeSpecificPrefix));
                return;
            }

            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_RTP_ID.Info.Name))
            {
                Elements.Add(new TC_RTP_ID(child, _typeSpecificPrefix));
                return;
            }

            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_UD_R.Info.Name))
            {
                Elements.Add(new TC_UD_R(child, _typeSpecificPrefix));
                return;
            }

            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_MQ.Info.Name))
            {
                Elements.Add(new TC_MQ(child, _typeSpecificPrefix));
                return;
            }

            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, TC_D.Info.Name))
            {
                Elements.Add(new TC_D(child, _typeSpecificPrefix));
                return;
            }

            Elements.Add(new UndefinedElement(child));
        }

        public override void Test()
        {
            // The three rules run in fixed order after the inherited checks. Each adds at most one
            // result, and none when its condition does not apply.
            base.Test();

            R22_R356_ResponseCategory_Equals_Other_Detailed_Description_Present_Has_Data();
            R23_ResponseCategory_Equals_MatchCandidate_RespondingToProfileId_Present();
            R113_MatchQuality_Invalid_When_ResponseCategory_Is_Specified_Values();
        }

        #region Quality Checks

        /// <summary>
        /// Runs only when ResponseCategory is exactly "Other", compared case-sensitively. A missing
        /// Description, or one whose Value is null or empty, gives an R-022 error. Text without
        /// "ResponseCategory" or "Response Category", in any case, gives an R-356 warning.
        /// Otherwise a single R-022 Ok is added, with no separate R-356 Ok, unlike the request-side
        /// rule.
        /// </summary>
        private void R22_R356_ResponseCategory_Equals_Other_Detailed_Description_Present_Has_Data()
        {
            var rc = GetElementByType<TC_CS>();
            if (rc == null)
                return;

            if (!rc.Value.Equals("Other")) return;
            var desc = GetElementByType<TC_D>();

            if (desc == null)
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-022 - " +
                                      "If ResponseCategory is \"Other\", then Description " +
                                      "must exist, cannot be null or zero-length string, and " +
                                      "must contain text since details shall be included in the " +
                                      "Description field.", eResult.Error, "Description Field not present."));
                return;
            }

            // Spaces count as data here, since only null and empty fail IsNullOrEmpty.
            switch (string.IsNullOrEmpty(desc.Value))
            {
                case true:
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-022 - " +
                                        "If ResponseCategory is \"Other\", then Description " +
                                        "must exist, cannot be null or zero-length string, and " +
                                        "must contain text since details shall be included in the " +
                                        "Description field.", eResult.Error, "Description Field is " +
                                        "present; no data found within field."));
                    break;
                default:
                    switch (desc.Value.IndexOf("ResponseCategory",
                        System.StringComparison.OrdinalIgnoreCase))
                    {
                        // Warns only when neither spelling appears. For example, "Response
                        // category: manual review" matches "Response Category" ignoring case and
                        // gets the Ok, while "manual review" gets the warning.
                        case int index when index < 0 && desc.Value.IndexOf("Response Category",
                                      System.StringComparison.OrdinalIgnoreCase) < 0:
                            Results.Add(new Result(eLevel.L2,
                                                   "Quality Check Plan R-356 - " +
                                                   "If ResponseCategory is \"Other\", " +
                                                   "then details about the " +
                                                   "ResponseCategory shall be " +
                                                   "included in the Description field.",
                                                   eResult.Warning, "Description Field is " +
                                                   "present; \"ResponseCategory\" was not found " +
                                                   "within it."));
                            break;
                        default:
                            Results.Add(new Result(eLevel.L2, "Quality Check Plan R-022 - " +
                                                   "If ResponseCategory is \"Other\", " +
                                                   "then Description " +
                                                   "must exist, cannot be null or " +
                                                   "zero-length string, and " +
                                                   "must contain text since details shall be " +
                                                   "included in the Description field.",
                                                   eResult.Ok));
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Runs only when ResponseCategory is exactly "MatchCandidate". Without a
        /// RespondingToProfileId child it adds an R-023 error; with one it adds an R-023 Ok. A
        /// RespondingToPedigreeId child does not satisfy this rule.
        /// </summary>
        private void R23_ResponseCategory_Equals_MatchCandidate_RespondingToProfileId_Present()
        {
            var rc = GetElementByType<TC_CS>();
            if (rc == null)
                return;

            if (!rc.Value.Equals("MatchCandidate")) return;
            var rtpi = GetElementByType<TC_RTPI>();
            if (rtpi == null)
            {
                Results.Add(new Result(eLevel.L2, 
                    "Quality Check Plan R-023 - If ResponseCategory is " +
                    "\"MatchCandidate\", the Response field shall contain a " +
                    "RespondingToProfileId field.", eResult.Error, "RespondingToProfileId Field " +
                    "not present."));
                return;
            }
            
            Results.Add(new Result(eLevel.L2, "Quality Check Plan R-023 - " 
                + "If ResponseCategory is " +
                "\"MatchCandidate\", the Response field shall contain a " +
                "RespondingToProfileId field.", eResult.Ok));
        }

        /// <summary>
        /// Applies to eight categories in which MatchQuality must be absent. Absence gives an Ok
        /// with a note, and presence gives an Error that quotes the category. For example, "NoHit"
        /// with a MatchQuality child yields "ResponseCategory was "NoHit"; and a MatchQuality field
        /// was present."
        /// </summary>
        private void R113_MatchQuality_Invalid_When_ResponseCategory_Is_Specified_Values()
        {
            var rc = GetElementByType<TC_CS>();
            if (rc == null)
                return;

            // Uses exact matching, so categories such as Match, Hit, MatchCandidate,
            // DataVerifiedExist, KinshipVerified, KinshipCandidate and Other return here and get
            // no R-113 result at all.
            if (!rc.Value.Equals("UnableToProcess") && !rc.Value.Equals("DataAdded") &&
                !rc.Value.Equals("DataEdited") && !rc.Value.Equals("DataRemoved") &&
                !rc.Value.Equals("DataVerifiedNotExist") && !rc.Value.Equals("NonMatch") &&
                !rc.Value.Equals("NoHit") && !rc.Value.Equals("KinshipNegated")) return;

            var matchQuality = GetElementByType<TC_MQ>();

            // Absence is the required state for these categories, so this branch reports Ok rather
            // than an error.
            if (matchQuality == null)
            {
                Results.Add(new Result(eLevel.L2,
                                       "Quality Check Plan R-113 - " +
                                       "MatchQuality is an invalid field if ResponseCategory" +
                                       " is \"UnableToProcess\", \"DataAdded\", \"DataEdited\"," +
                                       " \"DataRemoved\", \"DataVerifiedNotExist\", \"NonMatch\"," +
                                       " \"NoHit\", \"KinshipNegated\".", eResult.Ok,
                                       "MatchQuality field was not present."));
                return;
            }

            Results.Add(new Result(eLevel.L2, "Quality Check Plan R-113 - " +
                                       "MatchQuality is an invalid field if ResponseCategory" +
                                       " is \"UnableToProcess\", \"DataAdded\", \"DataEdited\"," +
                                       " \"DataRemoved\", \"DataVerifiedNotExist\", \"NonMatch\"," +
                                       " \"NoHit\", \"KinshipNegated\".", eResult.Error,
                                   $"ResponseCategory was \"{rc.Value}\"; and a MatchQuality field " +
                                   $"was present."));
        }

        #endregion

        /// <summary>
        /// Local name and namespace for this element; Refine compares against the children's Info
        /// names in the same way.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Response", Xml_Namespace.DNADataRecord);
    }
}
