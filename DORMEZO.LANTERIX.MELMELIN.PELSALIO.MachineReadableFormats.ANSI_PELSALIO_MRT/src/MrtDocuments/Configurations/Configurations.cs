using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations
{
	/// <summary>
	/// The root element of "configurations.xml".
	/// </summary>
	[Serializable]
	public class Configurations : MrtElement_Abs
	{
		/// <summary>
		/// Dictionary of all <see cref="Config"></see>, accessed like such: <see langword="string name" /> = <see langword="config.Att_Name.Value" />; <see langword="Config config" /> = <see cref="Configs"></see>[<see langword="name" />].
		/// </summary>
		public readonly Dictionary<string, Config> Configs = new Dictionary<string, Config>();

		/// <summary>
		/// <see langword="true"/> if no invalid <see cref="Config"/> elements were found and every raw <see cref="Config"/> element was added to <see cref="Configs"/>.
		/// </summary>
		public readonly bool AllCollectionElementsValid;

		/// <summary>
		/// The invalid sub elements whose local name is that of a <see cref="Config"/>.
		/// </summary>
		public readonly List<XElement> InvalidCollectionElementsFound;

		/// <summary>The raw <see cref="Config"/> elements found.</summary>
		public readonly List<XElement> RawCollectionElementsFound;

		/// <param name="rootElement">The root element to parse.</param>
		/// <param name="parseSubElements">Whether or not to parse sub elements.</param>
		/// <param name="logExceptions">If <see langword="true" />, data exceptions will be saved for reporting; otherwise, they are thrown.</param>
		public Configurations(XElement rootElement, bool parseSubElements = true, bool logExceptions = true)
			: base(rootElement, false, parseSubElements, false, logExceptions)
		{
			// Runs after the base constructor has refined every child, so Configs is already
			// filled when the counts are compared.
			GetSubElementsRaw(Config.ElementName, out RawCollectionElementsFound);
			InvalidCollectionElementsFound = InvalidSubElementsPresent.Where(se => se.Name.LocalName == Config.ElementName).ToList();
			// Counts differ whenever a raw config was not stored. This happens when it has no
			// parsed name, or when its name repeats an earlier one, since the dictionary keeps one
			// entry per name. Example: 3 raw config elements, two named "A" and one named "B",
			// give Configs.Count 2, so this is false.
			AllCollectionElementsValid = !InvalidCollectionElementsFound.Any() && RawCollectionElementsFound.Count == Configs.Count;
		}
		/// <summary>
		/// "configurations".
		/// </summary>
		public static string ElementName { get { return "configurations"; } }

		/// <summary>
		/// The element name expected.
		/// </summary>
		public override string ExpectedName { get { return ElementName; } }

		#region Refine Sub Elements
		/// <summary>
		/// Only child elements named as a Config are refined as a Config.
		/// </summary>
		protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
		{
			refinedEle = null;

			if (ele == null || ele.Name.LocalName != Config.ElementName)
				return false;

			// Constructed with default arguments, so a config's own problems are logged rather
			// than thrown, whatever logExceptions was passed here.
			Config config = new Config(ele);
			// Set before the name check, so an unnamed config is still handed back even though the
			// method returns false.
			refinedEle = config;
			var nameAttribute = config.Att_Name;

			// Verification
			if (nameAttribute == null)
				return false;

			// Note: duplicates not permitted.
			if (Configs.ContainsKey(nameAttribute.Value))
				LogOrThrowMrtException(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.ElementIsUnpermittedDuplicateException(config, Configs[nameAttribute.Value]));

			// The indexer replaces an existing entry. When duplicates are only logged, the last
			// config with a given name wins; when they are thrown, this line is not reached.
			Configs[nameAttribute.Value] = config;
			return true;
		}
		#endregion

		#region CheckAttributesAndSubElements
		/// <summary>
		/// Note: call this function only after all sub elements are parsed.
		/// </summary>
		protected override void SetConditionallyMandatorySubElementNames()
		{
			base.SetConditionallyMandatorySubElementNames();
		}

		/// <summary>
		/// Note: call this function only after all sub elements are parsed.
		/// </summary>
		protected override void SetMandatorySubElementNames()
		{
			// At least one config element must be present.
			MandatorySubElementNames = new List<string>() { Config.ElementName };
		}
		#endregion
	}
}
