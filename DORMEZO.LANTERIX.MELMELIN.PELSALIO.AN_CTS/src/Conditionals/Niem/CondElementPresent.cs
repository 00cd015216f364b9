using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem
{
    /// <summary>
    ///     Checks if an element is present
    ///     uses AN CTS
    /// </summary>
    [XmlInclude(typeof (ConditionalMessage))]
    public class CondElementPresent : IConditional
    {
        private readonly List<Element> _theElements = new List<Element>();
        private readonly Xml_Information _theElementInfo;
        private readonly bool _negate;

        /// <summary>
        /// Empty constructor for serialization
        /// </summary>
        public CondElementPresent()
        {
        }

        /// <summary>
        /// Constructor with data
        /// </summary>
        /// <param name="elementInfo">The element name</param>
        /// <param name="elements">The list of elements</param>
        /// <param name="negate">
        /// Causes the conditional boolean to be inverted, so that:
        /// conditional X is present becomes conditional X is not present.  true becomes false, false becomes true.
        /// </param>
        public CondElementPresent(Xml_Information elementInfo, IEnumerable<Element> elements, bool negate = false)
        {
            _theElementInfo = elementInfo;
            if (elements != null)
            {
                // Null entries are removed, so a list made only of nulls counts as not present.
                _theElements.AddRange(elements.Where(e => e != null));
            }
            _negate = negate;
        }

        /// <summary>
        /// Internal use only.  Gets message from library dependant on negation or plurality.
        /// </summary>
        private ConditionalMessage CondMessage
        {
            get
            {
                // The message type is always Present, and only the negate flag changes the
                // wording.
                return new ConditionalMessage(eCondType.General, _negate);
            }
        }

        #region IConditional Members

        /// <summary>
        ///     PassDescription
        /// </summary>
        public string PassDescription
        {
            get
            {
                string conditionalName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
                return string.Format(CondMessage.Present, conditionalName);
            }
        }

        /// <summary>
        ///     List<String> of information about the Conditional
        /// </summary>
        public List<string> ListResults
        {
            get
            {
                string conditionalName = string.Format("<{0}>", _theElementInfo.FullyQualifiedElementName);
                // Status already applies _negate, so this XOR undoes it and tests plain presence.
                // Negated or not, an element that is present is reported with its count.
                string resultList = (Status ^ _negate)
                    ? string.Format("{0} {1} {2} present", _theElements.Count, conditionalName, _theElements.Count > 1 ? "elements are" : "element is")
                    : string.Format(ConditionalMessage.StatementNotPresent, conditionalName);

                return new List<string> { resultList };
            }
        }

        /// <summary>
        ///     Status of the ocnditional
        /// </summary>
        public bool Status
        {
            get
            {

                // The result is true when at least one non-null element was supplied, and inverted
                // when negate is set.
                return _negate ^ _theElements.ToList().Any();
            }
        }

        #endregion
    }
}
