/*
 * Models the root RecordTypeDesc element, which holds many RecordDesc children indexed by their
 * record type number. RefineSubElement accepts RemoveRow children without keeping them. It parses
 * every other child as a RecordDesc and adds it to RecordDescs. A record type seen twice is
 * reported as a duplicate, and then the newer entry takes its place.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc
{
	using Abstract;
	using MrtDocuments.RecordTypeDesc.SubElements;
	using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    [Serializable]
	public class RecordTypeDesc : MrtElement_Abs
	{
		#region Constructors

		public RecordTypeDesc(XElement rootElement, bool parseSubElements = true, bool logExceptions = true)
			: base(rootElement, false, parseSubElements, false, logExceptions)
        {
        }

		public RecordTypeDesc()
        {
        }
        #endregion Constructors

        #region Overrides

        public override string ExpectedName
		{
			get { return ElementName; }
		}

		#endregion Overrides

		#region Properties

		public static string ElementName
		{
			get { return "RecordTypeDesc"; }
		}

		/// <summary>
		/// Keyed by RecordType.Value; the dictionary is created with the object, so it is empty
		/// rather than null before any child is refined.
		/// </summary>
		public readonly Dictionary<uint, RecordDesc> RecordDescs = new Dictionary<uint, RecordDesc>();
		
		#endregion  Properties

		#region Methods

		protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
		{
			refinedEle = null;
			if (ele == null)
			{
				return false;
			}
			else if (ele.Name.LocalName == RemoveRow.ElementName)
			{
				refinedEle = new RemoveRow(ele);
				return true;
			}
			else // pretty much everything else is supposed to be a RecordDesc
			{
				// Every name other than RemoveRow reaches this branch, so a child with some other
				// name is still parsed as a RecordDesc.
				RecordDesc recordDesc = new RecordDesc(ele);
				refinedEle = recordDesc;
				// Without a RecordType there is no key, so the child is refused, even though
				// refinedEle already holds it.
				if (recordDesc.Ele_RecordType == null)
				{
					return false;
				}
				
				if (RecordDescs.ContainsKey(recordDesc.Ele_RecordType.Value))
				{
					this.LogOrThrowMrtException(new Exceptions.ElementIsUnpermittedDuplicateException(recordDesc, RecordDescs[recordDesc.Ele_RecordType.Value]), false);
				}

				// Uses indexer assignment rather than Add, so if execution continues after the
				// duplicate report, the later entry replaces the earlier one instead of throwing.
				RecordDescs[recordDesc.Ele_RecordType.Value] = recordDesc;

				return true;
			}
		}

		protected override void SetConditionallyMandatorySubElementNames()
		{
			base.SetConditionallyMandatorySubElementNames();
		}

		protected override void SetMandatorySubElementNames()
		{
			MandatorySubElementNames = new List<string>
					{
						RecordDesc.ElementName,
					};
		}
		#endregion Methods
	}
}
