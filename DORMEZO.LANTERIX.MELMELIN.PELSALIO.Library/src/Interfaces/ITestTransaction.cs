/*
 * Declares a testable transaction by extending ITestable with a settable locality string and
 * edited flag, a read-only standard under test, a Boolean Parse step and report creation from a
 * file path.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System.CodeDom;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces
{
    public interface ITestTransaction : ITestable
    {
        String EnglishLocality
        {
            get;set;
        }
        Boolean ModifiedInEditor
        {
            get;
            set;
        }
        /// <summary>
        /// Only a getter is declared, so each implementer chooses how the standard gets set.
        /// </summary>
        IStandardInfo StandardUnderTest
        {
            get;
        }
        Report MakeReport(String fileUnderTestPath, String logpath = null);
        Boolean Parse();
    }
}
