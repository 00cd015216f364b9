/*
 * Abstract base for UTC date-time value elements. It fixes the text at exactly 20 characters of
 * digits plus UTC characters and lists the NIEM DateTime element as the only valid sub-element.
 * Subclasses such as CaptureUTCDateTimeBase inherit these rules and supply their own name, field
 * number and parsing.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DateTime = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.NiemLeafElements.DateTime;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public abstract class UTCDateBase : ValueElement
    {
        public UTCDateBase()
        {
        }

        /// <summary>
        /// Minimum and maximum are both 20, so any shorter or longer text fails the character count
        /// test.
        /// </summary>
        protected UTCDateBase(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(20, 20, new NumericSpecial(CharTypeSpecial.UtcChars())))
        {
            ValidSubElements = new List<Xml_Information>
            {
                DateTime.Info
            };
        }

        /// <summary>
        /// Runs the inherited character-type test unchanged and only replaces the test name with
        /// the NIEM-qualified title; TestCharCount below does the same for the count test.
        /// </summary>
        protected override Result TestCharType()
        {
            Result rslt = base.TestCharType();
            rslt.Test = TestNameFormat(CharTypeTitle, An2K11_Xml.Niem);
            return rslt;
        }

        protected override Result TestCharCount()
        {
            Result rslt = base.TestCharCount();
            rslt.Test = TestNameFormat(CharCountTitle, An2K11_Xml.Niem);
            return rslt;
        }

        protected override Result TestValue()
        {
            // Delegates the value check to ValueElementTests.TestUtcDateXml, which receives the
            // whole element rather than just its text.
            return ValueElementTests.TestUtcDateXml(this);
        }
    }
}
