/*
 * Sets up the XML searcher and validator for a family of test classes, letting each subclass
 * decide through CheckReservedCharTypes whether both are built with their reserved-character flag
 * on. PreparseTests runs that check, then builds both objects from its result, so subclasses only
 * supply the check and the paths.
 */
using System;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem
{
    /// <summary>
    /// These XmlInclude attributes let XmlSerializer handle the listed types where a base type is
    /// declared.
    /// </summary>
    [XmlType("Niem_Cts")]
    [XmlInclude(typeof(Result))]
    [XmlInclude(typeof(Report))]
    [XmlInclude(typeof(Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.ReservedCharacters))]
    [XmlInclude(typeof(Xml_Sanitizer))]
    [XmlInclude(typeof(Library_AN.Transactions.NiemTransaction))]
    public abstract class NiemCts : Library_AN.Cts.NiemCts
    {
        #region Variables
        /// <summary>
        /// Static, so one tester is shared by every instance.
        /// </summary>
        public static ValueContainerTests ValueContainerTester;
        #endregion

        #region Private Methods
        /// <summary>
        /// The string set here is passed to both constructors in PreparseTests, whatever the
        /// result.
        /// </summary>
        protected abstract bool CheckReservedCharTypes(out string noReserved);

        protected override void PreparseTests()
        {
            string noReserved;
            bool charCheck = CheckReservedCharTypes(out noReserved);

            // The result sets the second argument of both constructors; the false branch uses the
            // validator's three-argument overload.
            if (charCheck)
            {
                _xmlSearcher = new Xml_Searcher(noReserved, true, false, false);
                _xmlValidator = new Xml_Validator(_xsdPath, noReserved, true, false);
            }
            else
            {
                _xmlSearcher = new Xml_Searcher(noReserved, false, false, false);
                _xmlValidator = new Xml_Validator(_xsdPath, noReserved, false);
            }
        }
        #endregion

        #region Constructor
        protected NiemCts(String xsdPath, String xmlPath) : base(xsdPath, xmlPath)
        {
        }

        protected NiemCts()
            : base()
        {
        }
        #endregion
    }
}
