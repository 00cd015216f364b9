/*
 * Holds process-wide XML serializers for conformance output: one for traditional transactions and
 * one for XML test suites. Each setup method builds its serializer through
 * FileIO.SetupXmlSerializer, passing the object to be written plus ResultMrt and List<ResultMrt>
 * as extra known types. It then stores the serializer in the matching static property, which the
 * caller reads right afterwards.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Cts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Annotations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT
{
    public static class Output
    {
        public const string NameSpaceForXmlOutputRoot = @"https://www.biocts.example/conformance-test-software/";

        public static System.Xml.Serialization.XmlSerializer Traditional_XmlSeralizer { get; set; }
        public static System.Xml.Serialization.XmlSerializer Xml_XmlSeralizer { get; set; }

        /// <summary>
        /// Replaces the stored serializer on every call, so each call reflects the transaction
        /// passed in.
        /// </summary>
        public static void SetupTraditional_XmlSeralizerIfPossibleAndNecessary([NotNull] TraditionalTransactionMrt tx)
        {
            Traditional_XmlSeralizer = FileIO.SetupXmlSerializer(tx, new[] { typeof(ResultMrt), typeof(List<ResultMrt>) });
        }

        public static void SetupXml_XmlSeralizerIfPossibleAndNecessary([NotNull] NiemCtsMrt xmlCts)
        {
            Xml_XmlSeralizer = FileIO.SetupXmlSerializer(xmlCts, new[] { typeof(ResultMrt), typeof(List<ResultMrt>) });
        }
    }
}
