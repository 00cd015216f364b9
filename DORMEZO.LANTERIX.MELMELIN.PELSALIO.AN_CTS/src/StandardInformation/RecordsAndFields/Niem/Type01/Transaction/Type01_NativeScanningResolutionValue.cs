/*
 * Represents a scanning resolution value element and adds a resolution format check to the
 * inherited tests. The parameterized constructor enables leading zeros, and Test runs the base
 * tests before appending the format result.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
    namespace TransactionImageResolutionDetails
    {
        namespace NativeScanningResolutionValue
        {
            public class Type01_NativeScanningResolutionValue : ValueElement
            {
                #region Initialization

                /// <summary>
                /// Parameterless constructor for XmlSerializer; it does not assign
                /// AllowLeadingZeros.
                /// </summary>
                public Type01_NativeScanningResolutionValue()
                {
                }

                public Type01_NativeScanningResolutionValue(XElement root, uint recType)
                    : base(root, recType)
                {
                    // Set only here, so instances built from an XElement get true, while the
                    // parameterless path leaves the flag untouched.
                    AllowLeadingZeros = true;
                }

                #endregion
                public static readonly Xml_Information Info = new Xml_Information("NativeScanningResolutionValue",
                    Xml_Namespace.Biom);

                public override ValueDescriptions ValueDescriptions
                {
                    // A new description object is returned on every access.
                    get { return new Info_01_011_NSR_Niem_2011(); }
                }

                public override void Test()
                {
                    // The base tests run first, so their results come before the format result in
                    // Results.
                    base.Test();
                    // Adds exactly one extra result, from TestResolutionFormat, after the
                    // inherited checks.
                    Results.Add(ValueElementTests.TestResolutionFormat(this));
                }
            }
        }
    }
}
