/*
 * Holds the children of the "fixes" root element, sorting each child into a list of Definition or
 * VirtualDefinition objects. RefineSubElement is the per-child hook that does this sorting. When a
 * new child matches an earlier one of the same kind under EqualTo, it is reported as an
 * unpermitted duplicate and replaces that earlier entry. Children with any other name are reported
 * as unexpected and refused.
 */
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix
{
    [System.Serializable]
    public class Fixes : MrtElement_Abs
    {
        /// <summary>
        /// For entries added through RefineSubElement, each list keeps only the last of any
        /// children that match one another under EqualTo with the flags used there.
        /// </summary>
        public readonly System.Collections.Generic.List<Definition> ListDefinition = new System.Collections.Generic.List<Definition>();
        public readonly System.Collections.Generic.List<VirtualDefinition> ListVirtualDefinition = new System.Collections.Generic.List<VirtualDefinition>();

        /// <summary>
        /// The parseSubElements and logExceptions arguments pass through to the base, while the
        /// other two base flags are fixed to false.
        /// </summary>
        public Fixes(XElement rootElement, bool parseSubElements = true, bool logExceptions = true)
            : base(rootElement, false, parseSubElements, false, logExceptions) { }

        #region MrtElement MUST overrides

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        protected override bool RefineSubElement(System.Xml.Linq.XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;

            // A null element is refused without any report.
            if (ele == null || ele.Name.LocalName == null) { return false; }

            if (ele.LocalNameEquals(VirtualDefinition.ElementName))
            {
                var vd = new VirtualDefinition(ele, true, true, false);

                // With virtual definitions A then A2 that match, A is reported and removed, and A2
                // is appended. The surviving entry therefore moves to the end of the list rather
                // than keeping A's position.
                VirtualDefinition firstSameIdentifier = ListVirtualDefinition.FirstOrDefault(d => d.EqualTo(vd, false, true));
                if (firstSameIdentifier != null)
                {
                    LogOrThrowMrtException(new ElementIsUnpermittedDuplicateException(vd, firstSameIdentifier), false);
                    ListVirtualDefinition.Remove(firstSameIdentifier); // Remove the old one, then overwrite by adding below.
                }
                ListVirtualDefinition.Add(vd);
                refinedEle = vd;
            }
            else if (ele.LocalNameEquals(Definition.ElementName))
            {
                // Same duplicate handling as the virtual-definition branch above, applied to
                // ListDefinition.
                var ld = new Definition(ele, true, true, false);

                Definition firstSameIdentifier = ListDefinition.FirstOrDefault(d => d.EqualTo(ld, false, true));
                if (firstSameIdentifier != null)
                {
                    LogOrThrowMrtException(new ElementIsUnpermittedDuplicateException(ld, firstSameIdentifier), false);
                    ListDefinition.Remove(firstSameIdentifier); // Remove the old one, then overwrite by adding below.
                }
                ListDefinition.Add(ld);
                refinedEle = ld;
            }
            else
            {
                // Any name other than the two definition kinds is reported, and false is returned
                // with a null output.
                LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele), false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both overrides only defer to the base, so this element adds no mandatory or
        /// conditionally mandatory child names of its own.
        /// </summary>
        protected override void SetConditionallyMandatorySubElementNames()
        {
            base.SetConditionallyMandatorySubElementNames();
        }

        protected override void SetMandatorySubElementNames()
        {
            base.SetMandatorySubElementNames(); // Check base elements
        }

        #endregion //MrtElement MUST overrides

        #region Simple Properties - Implementation for Interface MrtElement
        /// <summary>
        /// Used as ExpectedName and as the document's RootElementName, so the root element must
        /// carry this local name.
        /// </summary>
        public static string ElementName { get { return "fixes"; } }
        #endregion //#region Simple Properties - Implementation for Interface MrtElement

    }
}
