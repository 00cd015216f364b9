/*
 * Checks the palmprint missing-area reason code, a Biom-namespace value element tied to field 18
 * with its own mnemonic. The constructor passes character constraints built from 2, 2 and
 * Alphabetic. TestValue checks at level L1 that the text is one of the codes "XX" or "UP".
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

//Start of user code for additional using statements
//End of user code

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type15.PalmprintImage.PalmprintImageMissingArea
{
    public class Type15_PalmMissingAreaReasonCode : ValueElement
    {
        #region Class fields

        public static readonly Xml_Information Info = new Xml_Information("PalmMissingAreaReasonCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        public Type15_PalmMissingAreaReasonCode() : base()
        {
            //Start of user code for default constructor
            //End of user code
        }

        /// <summary>
        /// FieldNumber and Mnemonic are set only on this path; the parameterless constructor leaves
        /// them at whatever the base assigns.
        /// </summary>
        public Type15_PalmMissingAreaReasonCode(XElement root, UInt32 recType) : base(root, recType, new CharacterConstraints(2, 2, new Alphabetic()))
        {
            FieldNumber = 18;
            Mnemonic = "ABC";
        }

        #endregion

        #region Functionality
        /// <summary>
        /// Only delegates to base, so the behavior matches the inherited Test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
        public override Result TestValue()
        {
            string sName = this.TestNameFormat("Value");
            // For example, "UP" passes and "ZZ" fails.
            return AssertTest.MemberOf(eLevel.L1, sName, GetValueString(), new[] { "XX", "UP"});
        }
        #endregion
    }
}
