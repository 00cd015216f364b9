namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MetaData
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Security.Permissions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;

	#pragma warning disable 1591
    /// <summary>
    /// Holds a field definition's children by key and the same children grouped by condition code.
    /// </summary>
    [Serializable()]
	public class FieldDefChildInfo
	{
		#region Constants and Enums

		// Used in Dictionary<string, List<FieldDef>> CondCodeChildren
		// as the key for children whose CondCode is left unspecified.
        const string CondNotSpecified = "NA";

		#endregion Constants and Enums
        
        #region Attributes

		private Dictionary<string, FieldDef> _childFieldDefs;
		private Dictionary<string, List<FieldDef>> _condCodeChildren;		

        #endregion Attributes

        #region Constructors

		public FieldDefChildInfo (Dictionary<string, FieldDef> children)
		{
			// Children are set before grouping, so ChildFieldDefs is never null when
			// SetChildCondCodeList reads it.
			UpdateChildren (children);
			SetChildCondCodeList ();
		}

		public FieldDefChildInfo ()
		{
			UpdateChildren (null);
			SetChildCondCodeList ();
		}

		#endregion Constructors

        #region Properties

		public Dictionary<string, FieldDef> ChildFieldDefs
		{
			get { return this._childFieldDefs; }
			private set { this._childFieldDefs = value; }
		}

		public Dictionary<string, List<FieldDef>> CondCodeChildren
		{
			get { return this._condCodeChildren; }
			protected set { this._condCodeChildren = value; }
		}

		#endregion Properties
        
        #region Methods
        
		/// <summary>
		/// If the child fielddef has a CondCode, add it to preexisting list of FieldDef.
		/// </summary>
		/// <param name="childFldDef">Child fld def.</param>
		public void AddToOrUpdateChildCondCodeList(FieldDef childFldDef)
		{
			// Keep Child's Separated by Cond Code
			if (this.CondCodeChildren == null) 
			{
				this.CondCodeChildren = new Dictionary<string, List<FieldDef>>();
			}
			// Children without a condition code are skipped here, so the CondNotSpecified branch
			// below never runs; SetChildCondCodeList is the one that groups them.
			if (childFldDef == null || childFldDef.Ele_CondCode == null)
			{
				return;
			}
			string condCode = childFldDef.Ele_CondCode == null 
				? CondNotSpecified : childFldDef.Ele_CondCode.Value;
			
			// Appends without checking whether the child is already listed, so adding the same
			// child twice lists it twice. Nothing is added to ChildFieldDefs.
			if (this.CondCodeChildren.ContainsKey (condCode))
			{
				this.CondCodeChildren [condCode].Add (childFldDef);
			}
			else 
			{
				this.CondCodeChildren[condCode] = 
					new List<FieldDef> () { childFldDef };
			}
		}

		/// <summary>
		/// Clear this instance.
		/// </summary>
		public void Clear()
		{
            // Both collections are replaced, not emptied, so lists handed out earlier keep their
            // old contents.
            this.ChildFieldDefs = new Dictionary<string, FieldDef>();
			this.CondCodeChildren = new Dictionary<string, List<FieldDef>>();
		}
        
		/// <summary>
		/// Separates Child FieldDefs by their condition CondCode and stores them in a
		/// Dictionary&lt;CondCode, List&lt;FieldDef&gt;&gt; where all of the children in
		/// each list have the same condition code. Clears out anything that
		/// had been there.
		/// </summary>
		public void SetChildCondCodeList()
		{
			// Rebuilds from scratch, dropping anything AddToOrUpdateChildCondCodeList added that
			// is not in ChildFieldDefs. Within each group, order follows dictionary enumeration.
			this.CondCodeChildren = 
				new Dictionary<string, List<FieldDef>>();
			
			foreach (KeyValuePair<string, FieldDef> kv in this.ChildFieldDefs)
			{
				FieldDef cur = kv.Value;

				string curCond = cur.Ele_CondCode == null 
					? CondNotSpecified : cur.Ele_CondCode.Value;

				if (this.CondCodeChildren.ContainsKey(curCond))
				{
					this.CondCodeChildren[curCond].Add(cur);
				}
				else
				{
					this.CondCodeChildren[curCond] = 
						new List<FieldDef> { cur };
				}
			}
		}

		/// <summary>
		/// Sets or merges the given children into the child FieldDefs. If no
		/// children are given, makes sure the child FieldDefs are not null.
		/// </summary>
		/// <returns><c>true</c>, if children were updated, <c>false</c> otherwise.</returns>
		/// <param name="children">Children.</param>
		public bool UpdateChildren(Dictionary<string, FieldDef> children = null)
		{
			// Null or empty input changes nothing beyond making sure the dictionary exists, and
			// returns false.
			if (children == null || children.Count == 0)
			{
				if (this.ChildFieldDefs == null)
				{
					this.ChildFieldDefs = new Dictionary<string, FieldDef>();
				}
				return false;
			}
            else if (this.ChildFieldDefs == null)
			{
				// Keeps the caller's dictionary itself, so later changes on either side show up in
				// the other.
				this.ChildFieldDefs = children;
			}
            else
            {
                // Merge: on a shared key the given child replaces the existing one.
                // CondCodeChildren is not rebuilt, so call SetChildCondCodeList afterwards.
                children.ToList().ForEach(kv =>
                    this.ChildFieldDefs[kv.Key] = kv.Value);
            }
			return true;
		}

		#endregion Methods
	}
	#pragma warning restore 1591
}
