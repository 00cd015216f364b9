/*
 * Runs a traditional transaction from the 2013 standard through the 2013 testers. Both
 * constructors store a TraditionalTransaction2013 as TransactionUnderTest: an empty one, or one
 * built from raw bytes. Process and Test each call SetTesters before handing over to the base
 * class, so the standard info and all six tester slots hold 2013 instances whichever entry point
 * is used. The XmlInclude list names the record classes that XmlSerializer must know to handle
 * records held through base-typed references.
 */
using System.Xml.Serialization;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type02;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type13;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type14;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type15;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type16;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type17;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type19;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type20;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type21;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type99;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records.Invalid;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Standards.AnsiPelsalio.Versions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type07;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type08;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type12;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.RecordFactories;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Parser.Toc;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.AN2K13
{
    //Traditional Information
    //Ansi / Pelsalio Melmelin 1-2013 CTS
    [XmlInclude(typeof(Type01))]
    [XmlInclude(typeof(Type17))]
    [XmlInclude(typeof(Type18))]
    [XmlInclude(typeof(Type02))]
    [XmlInclude(typeof(TraditionalTransaction2013))]
    [XmlInclude(typeof(Type07))]
    [XmlInclude(typeof(Type08))]
    [XmlInclude(typeof(Type09))]
    [XmlInclude(typeof(Type10))]
    [XmlInclude(typeof(Type11))]
    [XmlInclude(typeof(Type12))]
    [XmlInclude(typeof(Type13))]
    [XmlInclude(typeof(Type14))]
    [XmlInclude(typeof(Type15))]
    [XmlInclude(typeof(Type16))]
    [XmlInclude(typeof(Type04))]
    [XmlInclude(typeof(Type19))]
    [XmlInclude(typeof(Type20))]
    [XmlInclude(typeof(Type21))]
    [XmlInclude(typeof(Type98))]
    [XmlInclude(typeof(Type99))]
    [XmlInclude(typeof(Unsupported))]
    [XmlInclude(typeof(Deprecated))]
    [XmlInclude(typeof(ReservedRecord))]
    [XmlInclude(typeof(Undefined))]
    public class AN2K13 : TraditionalCts
    {
        public AN2K13()
        {
            // Starts with an empty 2013 transaction. Callers that load data later, for example
            // through parsing, fill this same object.
            TransactionUnderTest = new TraditionalTransaction2013();
        }

        public AN2K13(byte[] data)
        {
            // The raw bytes are handed to the 2013 transaction constructor, which passes them on
            // to its base class unchanged.
            TransactionUnderTest = new TraditionalTransaction2013(data);
        }

        //-------------------------- TOP LEVEL STUFF GOES HERE ---------------------

        public override bool Process()
        {
            // Setting the testers first means the 2013 instances are already in place when
            // base.Process starts.
            SetTesters();
            // The base result is returned unchanged, with nothing added at this level.
            return base.Process();
        }

        /// <summary>
        /// A caller that parses (ParseFileAsTransaction) and then tests meets the same 2013 testers
        /// as Process.
        /// </summary>
        public override void Test()
        {
            SetTesters();
            // The base test run starts only after SetTesters has replaced every tester slot.
            base.Test();
        }

        /// <summary>
        /// Assigns StandardInfo through the type name, so it is static and shared by every
        /// instance: whichever instance last ran SetTesters decides the standard info everyone
        /// sees. StandardUnderTest on the 2013 transaction creates a new
        /// AnsiPelsalioStandardInfo2013 on each read.
        /// </summary>
        private void SetTesters()
        {
            // Standard Information
            Library_AN.Cts.TraditionalCts.StandardInfo = TransactionUnderTest.StandardUnderTest;
            // setup testers for this standard...
            RecordLevelTester = new RecordLevelTests_An2013();
            // Each call builds new tester objects rather than reusing old ones. Any state a tester
            // holds therefore does not carry over from one Process or Test call to the next.
            FieldLevelTester = new FieldLevelTests_An2013();
            SubFieldLevelTester = new SubFieldLevelTests_An2013();
            InformationItemLevelTester = new InformationItemLevelTests_An2013();
            GenericTester = new GenericTests_An2013();
            // The value-container tester is set last. All six slots are assigned on every call, so
            // none keeps a tester from another standard.
            ValueContainerTester = new ValueContainerTests_An2013();
        }
    }
}
