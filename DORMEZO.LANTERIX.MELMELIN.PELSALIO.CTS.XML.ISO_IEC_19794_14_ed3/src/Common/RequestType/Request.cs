/*
 * Models a request record: it turns known child elements into typed wrappers, requires
 * RequestCategory, and adds Quality Check Plan rule R-018. Building it from an XElement sets the
 * result and mandatory lists, stores the root and namespace prefix, then parses; the prefix
 * reaches only the UserDefined factory. Test runs the base container checks first and then R-018,
 * which reads the parsed RequestCategory and Description children.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.RequestType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.RequestType
{
    public class Request: ContainerElement
    {
        public Request()
        {
            base.Results = new List<Result>();
            base.MandatoryElements = new List<Xml_Information>
                                         {
                                             RequestCategory.Info
                                         };
        }

        public Request(XElement root, string typeSpecificPrefix) : this()
        {
            base.RootNode = root;
            base.Namespace = typeSpecificPrefix;
            // Parse is called only after the root and prefix are stored and the parameterless
            // constructor has created both lists.
            Parse();
        }

        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // A fresh table on every get, keyed by Info.Name; the RequestCategory,
                // MaxMatchesReturned and Description factories ignore the prefix argument.
                return new Dictionary<string, Func<XElement, string, Element>> {
                    { RequestCategory.Info.Name, (child, prefix) => new RequestCategory(child) },
                    { MaxMatchesReturned.Info.Name, (child, prefix) => new MaxMatchesReturned(child) },
                    { UserDefined.Info.Name, (child, prefix) => new UserDefined(child, prefix) },
                    { Description.Info.Name, (child, prefix) => new Description(child) }
                };
            }
        }

        public override void Test()
        {
            base.Test();
            this.R018_RequestCategory_Equals_Other_Detailed_Description_Present();
        }

        private void R018_RequestCategory_Equals_Other_Detailed_Description_Present()
        {
            // With no RequestCategory child the rule returns without adding any result, neither Ok
            // nor Error.
            RequestCategory reqCat = base.GetElementByType<RequestCategory>();
            if (reqCat == null)
                return;

            // The match is exact and case-sensitive: "other" skips the rule, and any category
            // other than "Other" adds nothing.
            if (reqCat.Value.Equals("Other"))
            {
                Description desc = base.GetElementByType<Description>();
                // The checks run in order and add one L2 result: no Description is an Error, an
                // empty one is an Error, text lacking both "RequestCategory" and "Request
                // Category" in any letter case is a Warning, otherwise Ok. E.g. "request category:
                // audit" matches the second phrase and passes; "audit only" gets the Warning.
                if (desc == null)
                    base.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-018 - If RequestCategory is \"Other\", then Description must exist, cannot be null or zero-length string, and must contain text since details shall be included in the Description field.",
                        eResult.Error, "Description Field not present."));
                else if (string.IsNullOrEmpty(desc.Value))
                    base.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-018 - If RequestCategory is \"Other\", then Description must exist, cannot be null or zero-length string, and must contain text since details shall be included in the Description field.",
                        eResult.Error, "Description Field is present; no data found within field."));
                else if (desc.Value.IndexOf("RequestCategory", System.StringComparison.OrdinalIgnoreCase) < 0 &&
                         desc.Value.IndexOf("Request Category", System.StringComparison.OrdinalIgnoreCase) < 0)
                    base.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-018 - If RequestCategory is \"Other\", then Description must exist, cannot be null or zero-length string, and must contain text since details shall be included in the Description field.",
                        eResult.Warning, "Description Field is present; \"RequestCategory\" was not found within it."));
                else
                    base.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-018 - If RequestCategory is \"Other\", then Description must exist, cannot be null or zero-length string, and must contain text since details shall be included in the Description field.",
                        eResult.Ok, ""));
            }
        }

        public static Xml_Information Info = new Xml_Information("Request",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
