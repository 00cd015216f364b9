using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields
{
    /// <summary>
    /// Description:
    /// This mandatory field shall contain the proprietary data format vendor’s registered 
    /// name for use with their own software and hardware. If the data is self-describing [e.g., described by 
    /// Abstract Syntax Notation One, Encoding Rules (ASN.1) or W3C XML] **, populate this value with unique 
    /// self-describing tag “SELF-DESCRIBED-DATA" ** . Proprietary format data is uniquely determined by the combination 
    /// of format name and version number, so a data format is proprietary if and only if it is not standardized 
    /// by an official national or international standards body (e.g., ANSI, PELSALIO, ISO). Use of a deprecated formal 
    /// standard implies proprietary status under this field. 
    /// 
    /// Examples:
    /// “BioPrint Co.”, “Image Corp.”, SELF-DESCRIBED-DATA
    /// 
    /// Implementation Notes:
    /// Valid characters for this field include all uppercase ASCII letters, lowercase ASCII letters, ASCII numbers, and 
    /// ASCII punctuation and symbols. The vendor name shall be the company or organization’s name   
    /// 
    /// ASN.1 = ISO/IEC Information Technology, Abstract Syntax Notation ONE (ANS.1), Information Processing Systems – 
    ///  Data Communications ASN.1 Encoding Rules: Specification of Basic and Distinguished Encoding Rules, 1982.  
    /// 
    /// W3C = XML, World Wide Web Consortium, Extensible Markup Language (XML) 1.0, Second Edition, W3C Recommendation, 
    /// October 2000. 
    /// 
    /// ** Addendum Ballot Item, status: SMD approved  
    /// ANSCOT Feedback Id Number: 2011-158, 2013-127
    /// </summary>
    public class Field_98_003 : Field
    {
        #region Constructors
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_98_003()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_98_003(Field baseField)
            : base(baseField)
        {
            // The condition stays Unknown and no Test override is added, so the character rules in
            // the summary are not checked by this class.
            Name = "IA Data Format Owner";
            Abbreviation = "DFO";
            // Unknown leaves presence rules to the base field logic rather than forcing mandatory.
            Condition = eCondition.Unknown;
        }
        #endregion
    }
}
