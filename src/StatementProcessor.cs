/*
 * Rewrites one line of script text so that member names written after a dot take the spelling
 * stored in a case-insensitive table, with "()" added to non-property members not directly
 * followed by '('. Other identifiers take the name of the variable the current scope returns for
 * them. ProcessStatement walks the line one character at a time and copies double-quoted text
 * through unchanged. It gathers identifier characters in a shared buffer and, when a
 * non-identifier character or the end of the line closes it, passes the buffer to TransformSymbol
 * after a '.' or to TransformVariable otherwise. The constructor fills the table through
 * AddProcedure, whose lowercase keys let a later registration of a name replace an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Vallerel.Misc.VBS {
	/// <summary>
	/// Holds the name table plus the two builders that carry one line through ProcessStatement. An
	/// instance keeps per-line state in fields between calls, so one instance processes one line at
	/// a time and each call starts by clearing that state.
	/// </summary>
	class StatementProcessor {
		/// <summary>
		/// Shared instance for GetProcessor. It stays null until the first GetProcessor call, so
		/// the constructor, and with it the full registration run, only happens once the shared
		/// instance is first asked for.
		/// </summary>
		private static StatementProcessor processor;
		/// <summary>
		/// Returns the same instance on every call after the first. The constructor is public as
		/// well, so code that uses new gets a separate instance with its own table and builders,
		/// and names added through AddProcedure on one instance are not seen by the other.
		/// </summary>
		public static StatementProcessor GetProcessor() {
			// Null only before the first call; afterwards the stored instance is returned without
			// running the registrations again.
			if(processor == null) {
				processor = new StatementProcessor();
			}
			// Same reference on every call, so AddProcedure calls made through one GetProcessor
			// result affect every later GetProcessor caller.
			return processor;
		}

		// Store Procedures
		protected IDictionary<string, Procedure> procedures = new Dictionary<string, Procedure>();

		/// <summary>
		/// Pairs the spelling that TransformSymbol writes back with the kind that decides whether
		/// "()" is appended. Both values are set once by the constructor and only read afterwards,
		/// so replacing an entry means registering a new Procedure under the same key.
		/// </summary>
		protected class Procedure {
			protected String name;
			protected ProcedureType type;

			public Procedure(String name, ProcedureType type) {
				// Kept with its original case; the table key is the lowercased form, but output
				// always uses this value.
				this.name = name;
				this.type = type;
			}

			/// <summary>
			/// Returned verbatim by TransformSymbol, so the case used at registration is the case
			/// that reaches the output, e.g. the entry registered as "owner" turns "x.Owner" into
			/// "x.owner...".
			/// </summary>
			public String Name {
				get { return name; }
			}
			/// <summary>
			/// Only compared against ProcedureType.Property in TransformSymbol; every other value
			/// is treated as callable and gets "()" when no '(' follows the name.
			/// </summary>
			public ProcedureType Type {
				get { return type; }
			}
		}

		// preload data
		public StatementProcessor() {
			// Runs every registration before the instance is returned, so the first
			// ProcessStatement call already sees the full table. Names later passed to the public
			// AddProcedure replace built-in entries that share their lowercase key.
			AddComosProcedures();
		}

		/// <summary>
		/// Output of the line being processed. ProcessStatement clears it at the start and reads it
		/// once with ToString at the end; for each identifier, the transformed text is appended
		/// before the character that closed it.
		/// </summary>
		protected System.Text.StringBuilder sbout = new System.Text.StringBuilder();
		/// <summary>
		/// Characters of the identifier being gathered. TransformSymbol and TransformVariable
		/// rewrite it in place, and ProcessStatement then copies it to sbout and clears it before
		/// gathering the next one.
		/// </summary>
		protected System.Text.StringBuilder buffer = new System.Text.StringBuilder();

		/// <summary>
		/// Replaces the buffered member name with its registered spelling, matched
		/// case-insensitively through the lowercase key. Unknown names are left untouched. "()" is
		/// appended only when the registered type is not Property and the caller found no '(' after
		/// the name.
		/// </summary>
		protected void TransformSymbol(System.Text.StringBuilder sb,bool brackets) {

			// AddProcedure stores its keys through ToLower as well, so "FULLNAME", "fullname" and
			// "FullName" all reach the entry registered as "FullName". Both sides use the same
			// culture-sensitive lowering, so keys and lookups agree within one run.
			string key = sb.ToString().ToLower();
			Procedure procedure;

			// A miss leaves sb untouched, so an unknown member keeps the caller's spelling and
			// never gets "()", e.g. "x.myThing" at line end stays "x.myThing".
			if (procedures.TryGetValue(key, out procedure)) {

				// Cleared in place rather than replaced, because the caller reads this same
				// builder right after the call and copies it to the output.
				sb.Clear();
				sb.Append(procedure.Name);
				// With the built-in table, "fulllabel" closed by ';' becomes "FullLabel()",
				// "fulllabel" closed by '(' becomes "FullLabel", and "label" becomes "Label"
				// either way because Label is registered as Property.
				if(procedure.Type != ProcedureType.Property && !brackets ) {
					sb.Append("()");
				}

			}


		}

		/// <summary>
		/// Accepts only the ASCII letters A to Z and a to z, plus '_', in any position, and the
		/// ASCII digits only when start is false. Any other letter, such as 'é', returns false and
		/// so closes the identifier. In "a1" the '1' is accepted because ProcessStatement clears
		/// isIdentifierStart once 'a' has been buffered.
		/// </summary>
		protected bool IsValidCharacter(char c, bool start) {
			if((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z')) {
				return true;
			}
			if(c == '_') {
				return true;
			}
			// A leading digit is rejected here, so in "= 5x" the '5' is copied straight to the
			// output and only "x" is gathered. start stays true after the '5', since only a
			// buffered character clears it.
			if(!start) {
				if(c >= '0' && c <= '9') {
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Replaces the buffered identifier with the Name of the variable that the current scope
		/// returns for it. It leaves the buffer unchanged when it is blank, when it is one of the
		/// keywords listed in IsKeyWord, or when the lookup returns null.
		/// </summary>
		private void TransformVariable(System.Text.StringBuilder sb) {

			string name = sb.ToString();

			// ProcessStatement also flushes when nothing was gathered, e.g. at the ')' in "f()",
			// so this test returns early for that case before any keyword test or scope lookup
			// runs.
			if (string.IsNullOrWhiteSpace(name)){
				return;
			}

			// The keyword test runs before the scope lookup, so a scope entry spelled exactly like
			// a listed keyword is never substituted for it.
			if (IsKeyWord(name)) {
				return;
			}

			// The name is passed as gathered, without lowering; whatever case matching happens is
			// up to GetVariable. A returned variable's Name then replaces the buffer text in
			// place, as TransformSymbol does for members.
			Variable v = Scope.GetScope().GetVariable(name);
			if(v != null) {
				sb.Clear();
				sb.Append(v.Name);
			}
		}

        /// <summary>
        /// String.Equals on two strings compares ordinally and case-sensitively, so only the exact
        /// lowercase spellings match: "if" returns true, while "If" and "IF" return false and go on
        /// to the scope lookup.
        /// </summary>
        private bool IsKeyWord(string name) {

            // Only the eight words below are recognised; any other word, such as "then" or "end",
            // is not a keyword here and is passed to the scope lookup like any name.
            if (String.Equals(name, "if")) { return true;}
            if (String.Equals(name, "null")) { return true;}
            if (String.Equals(name, "true")) { return true;}
            if (String.Equals(name, "false")) { return true; }
            if (String.Equals(name, "for")) { return true; }
            if (String.Equals(name, "while")) { return true; }
            if (String.Equals(name, "loop")) { return true; }
            if (String.Equals(name, "return")) { return true; }



            // Reached for every name outside the list, so adding a keyword means adding another
            // comparison above this line.
            return false;
        }

		/// <summary>
		/// Seeds the table through AddProcedure in several runs, each roughly alphabetical, and
		/// many names occur in more than one run. Because AddProcedure writes by lowercase key, a
		/// repeated name keeps the spelling and type of its last occurrence, and an identical
		/// repeat leaves the table as it was.
		/// </summary>
		private void AddComosProcedures() {
			// A Property entry is written back without "()", and a Function entry gets "()" unless
			// '(' follows directly. So "x.activatechangelog" at the end of a line becomes
			// "x.ActivateChangeLog()", and "x.ActivateChangeLog(1)" is left as it is.
			AddProcedure("ActivateChangeLog", ProcedureType.Function);
			AddProcedure("AddNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("AddToErrorObjects", ProcedureType.Function);
			// Registered as Property, so "x.alias(" becomes "x.Alias(" and "x.alias " becomes
			// "x.Alias " with no "()" in either case.
			AddProcedure("Alias", ProcedureType.Property);
			AddProcedure("AliasFullLabel", ProcedureType.Function);
			AddProcedure("AliasFullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasLabel", ProcedureType.Function);
			AddProcedure("AliasNestedLabel", ProcedureType.Function);
			AddProcedure("AliasNestedLabel2", ProcedureType.Function);
			AddProcedure("AliasRelativLabel", ProcedureType.Function);
			AddProcedure("AliasRelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasSignedLabel", ProcedureType.Function);
			AddProcedure("AliasULFullLabel", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("AllConnectors", ProcedureType.Function);
			AddProcedure("AllowWritingWhileSecurityLocked", ProcedureType.Function);
			AddProcedure("AllSpecifications", ProcedureType.Function);
			AddProcedure("Assign", ProcedureType.Function);
			AddProcedure("AssignIgnoreReferences", ProcedureType.Function);
			AddProcedure("BackPointerCDevices", ProcedureType.Function);
			AddProcedure("BackPointerConnectors", ProcedureType.Function);
			AddProcedure("BackPointerConnectorsWithD3Implementation", ProcedureType.Function);
			AddProcedure("BackPointerDevicesWithImplementation", ProcedureType.Function);
			AddProcedure("BackPointerDevicesWithLocation", ProcedureType.Function);
			AddProcedure("BackPointerDevicesWithUnit", ProcedureType.Function);
			AddProcedure("BackPointerDocObjs", ProcedureType.Function);
			AddProcedure("BackPointerDocsWithLocation", ProcedureType.Function);
			AddProcedure("BackPointerDocsWithUnit", ProcedureType.Function);
			AddProcedure("BackPointerPlacedDocObjs", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("Backup", ProcedureType.Function);
			AddProcedure("CalculateLinkedSpecifications", ProcedureType.Function);
			// CDevice is Property here and in its later repeat, so "x.cdevice.Name" becomes
			// "x.CDevice.Name" with no "()" before the second dot.
			AddProcedure("CDevice", ProcedureType.Property);
			AddProcedure("CDeviceConnectString", ProcedureType.Function);
			AddProcedure("CDeviceMode", ProcedureType.Property);
			AddProcedure("Check", ProcedureType.Function);
			AddProcedure("CheckAll", ProcedureType.Function);
			AddProcedure("CheckAndCorrectObjects", ProcedureType.Function);
			AddProcedure("CheckDelete", ProcedureType.Function);
			AddProcedure("CheckDeviceCreateMode", ProcedureType.Function);
			AddProcedure("CheckForPaste", ProcedureType.Function);
			AddProcedure("CheckLabel", ProcedureType.Function);
			AddProcedure("CheckLayer", ProcedureType.Function);
			AddProcedure("CheckLinkedSpecifications", ProcedureType.Function);
			AddProcedure("CheckMerge", ProcedureType.Function);
			AddProcedure("CheckObject", ProcedureType.Function);
			AddProcedure("CheckTemplateLayer", ProcedureType.Function);
			AddProcedure("CheckVirtualElements", ProcedureType.Function);
			// Class is registered as Property in both runs that list it, so "x.class" always comes
			// out as "x.Class".
			AddProcedure("Class", ProcedureType.Property);
			AddProcedure("ClassificationExists", ProcedureType.Function);
			// CObject is Property here, appears again as Function further down and finally as
			// Property once more. Only the last write counts, so after construction "x.cobject" at
			// line end becomes "x.CObject".
			AddProcedure("CObject", ProcedureType.Property);
			AddProcedure("Connectors", ProcedureType.Function);
			AddProcedure("ConnectorsWhichUsePotential", ProcedureType.Function);
			AddProcedure("ConnectorsWhichUseSignal", ProcedureType.Function);
			AddProcedure("CopyAll", ProcedureType.Function);
			AddProcedure("CopyD3Object", ProcedureType.Function);
			AddProcedure("CopyFromMode", ProcedureType.Function);
			AddProcedure("CopyInOtherProject", ProcedureType.Function);
			AddProcedure("CountStillCreatableVirtualElements", ProcedureType.Function);
			AddProcedure("CreateD3", ProcedureType.Function);
			AddProcedure("CreateDefaultElements", ProcedureType.Function);
			AddProcedure("CrossProjectCopy", ProcedureType.Function);
			// Two-letter names are looked up like any other. For "x.cs.y" the '.' after "cs"
			// closes it with brackets false, so the output is "x.CS().y", and "y" is then looked
			// up as a member.
			AddProcedure("CS", ProcedureType.Function);
			AddProcedure("D3", ProcedureType.Function);
			AddProcedure("DeactivateChangeLog", ProcedureType.Function);
			AddProcedure("DeleteAll", ProcedureType.Function);
			AddProcedure("DeleteD3", ProcedureType.Function);
			AddProcedure("DeleteErrorObjects", ProcedureType.Function);
			AddProcedure("DeleteLinkedTemplate", ProcedureType.Function);
			AddProcedure("Description", ProcedureType.Property);
			AddProcedure("DetailClass", ProcedureType.Property);
			AddProcedure("DetailType", ProcedureType.Function);
			AddProcedure("Devices", ProcedureType.Function);
			AddProcedure("Dispatch", ProcedureType.Function);
			AddProcedure("Documents", ProcedureType.Function);
			AddProcedure("Elements", ProcedureType.Function);
			AddProcedure("EnObs", ProcedureType.Function);

			// Blank lines between groups change nothing; the order of calls matters only where the
			// same lowercase name is registered more than once.
			AddProcedure("ForcedRelease", ProcedureType.Property);
			AddProcedure("FullLabel", ProcedureType.Function);
			AddProcedure("FullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("FullName", ProcedureType.Function);
			AddProcedure("GeneralObject", ProcedureType.Function);
			AddProcedure("GeneralRS", ProcedureType.Function);
			AddProcedure("GetAllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("GetAllConnectorsRecursively", ProcedureType.Function);
			AddProcedure("GetBackPointerRightsWithReference", ProcedureType.Function);
			AddProcedure("GetCurrentCase", ProcedureType.Function);
			AddProcedure("GetDeleteFlag", ProcedureType.Function);
			AddProcedure("GetDocObjForDeviceNameMode", ProcedureType.Function);
			AddProcedure("GetElementsByClassification", ProcedureType.Function);
			AddProcedure("GetElementsByClassifications", ProcedureType.Function);
			AddProcedure("GetFirstElementByClassification", ProcedureType.Function);
			AddProcedure("GetFirstElementByClassifications", ProcedureType.Function);
			AddProcedure("GetFreeProperty", ProcedureType.Function);
			AddProcedure("GetGRSpec", ProcedureType.Function);
			// GetHashCode is an ordinary Function entry here, so "x.gethashcode" at line end
			// becomes "x.GetHashCode()".
			AddProcedure("GetHashCode", ProcedureType.Function);
			AddProcedure("GetInternationalDescription", ProcedureType.Function);
			AddProcedure("GetInternationalLabel", ProcedureType.Function);
			AddProcedure("GetNextTextFromNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("GetNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("GetNumberRangeGeneratorAssignmentCount", ProcedureType.Function);
			AddProcedure("GetObjectByPathFullName", ProcedureType.Function);
			AddProcedure("GetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("GetObjectRights", ProcedureType.Function);
			AddProcedure("GetOwnCurrentCase", ProcedureType.Function);
			AddProcedure("GetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("GetPropertiesFromCDevice", ProcedureType.Function);
			AddProcedure("GetRevisionFolder", ProcedureType.Function);
			AddProcedure("GetSavedAndDeleted", ProcedureType.Function);
			AddProcedure("GetScriptEngine", ProcedureType.Function);
			AddProcedure("GetShadowCollection", ProcedureType.Function);
			AddProcedure("GetShadowCollectionFromOverlay", ProcedureType.Function);
			AddProcedure("GetSoftDeleteFlag", ProcedureType.Function);
			AddProcedure("GetStatus", ProcedureType.Function);
			AddProcedure("GetStatusBase", ProcedureType.Function);
			AddProcedure("GetSystemStatus", ProcedureType.Function);
			AddProcedure("GetUserRights", ProcedureType.Function);
			AddProcedure("GLocation", ProcedureType.Function);
			AddProcedure("GPosition", ProcedureType.Function);
			AddProcedure("GUnit", ProcedureType.Function);
			AddProcedure("HexAddress", ProcedureType.Function);
			AddProcedure("Historys", ProcedureType.Function);

			// Implementation is Property and InfoText is Function, so "x.implementation.infotext"
			// becomes "x.Implementation.InfoText()" when it ends the line.
			AddProcedure("Implementation", ProcedureType.Property);
			AddProcedure("InfoText", ProcedureType.Function);
			AddProcedure("InheritCheckIn", ProcedureType.Function);
			AddProcedure("InheritMode", ProcedureType.Property);
			AddProcedure("InheritParent", ProcedureType.Function);
			AddProcedure("InheritStatus", ProcedureType.Function);
			AddProcedure("Invalid", ProcedureType.Property);
			AddProcedure("IsAdminLocked", ProcedureType.Function);
			AddProcedure("IsAlias", ProcedureType.Function);
			AddProcedure("IsChanged", ProcedureType.Function);
			AddProcedure("IsChangedAll", ProcedureType.Function);
			AddProcedure("IsElement", ProcedureType.Function);
			AddProcedure("IsExpandable", ProcedureType.Function);
			AddProcedure("IsFolder", ProcedureType.Property);
			AddProcedure("IsImplementationValid", ProcedureType.Function);
			AddProcedure("IsInheritCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsInLocationTree", ProcedureType.Function);
			AddProcedure("IsInTemplateTree", ProcedureType.Function);
			AddProcedure("IsInUnitTree", ProcedureType.Function);
			AddProcedure("IsLocationValid", ProcedureType.Function);
			AddProcedure("IsLocked", ProcedureType.Function);
			AddProcedure("IsNameSystemDocumentGroup", ProcedureType.Function);
			AddProcedure("IsOverlayCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsOwnAdminLocked", ProcedureType.Function);
			AddProcedure("IsOwnExpandable", ProcedureType.Function);
			AddProcedure("IsOwnSysLocked", ProcedureType.Function);
			AddProcedure("IsOwnSystemRelevant", ProcedureType.Function);
			AddProcedure("IsPlaced", ProcedureType.Function);
			AddProcedure("IsProjectDocumentGroup", ProcedureType.Function);
			AddProcedure("IsRequest", ProcedureType.Property);
			AddProcedure("IsRequestOwn", ProcedureType.Property);
			AddProcedure("IsRevisionReleased", ProcedureType.Function);
			AddProcedure("IsSameCheckedInObject", ProcedureType.Function);
			AddProcedure("IsSaved", ProcedureType.Function);
			AddProcedure("IsShadowObject", ProcedureType.Function);
			AddProcedure("IsSuccessorOf", ProcedureType.Function);
			AddProcedure("IsSysLocked", ProcedureType.Function);
			AddProcedure("IsSystemRelevant", ProcedureType.Function);
			AddProcedure("IsUnitValid", ProcedureType.Function);
			AddProcedure("IsValidAsUnit", ProcedureType.Function);
			AddProcedure("IsVirtual", ProcedureType.Function);
			AddProcedure("IsXObjLoaded", ProcedureType.Function);

			// Label is Property in every run that lists it, so "x.LABEL = 1" becomes "x.Label =
			// 1"; the space closes the name and no "()" is added.
			AddProcedure("Label", ProcedureType.Property);
			AddProcedure("LabelExist", ProcedureType.Function);
			AddProcedure("Layers", ProcedureType.Property);
			AddProcedure("LoadAll", ProcedureType.Function);
			AddProcedure("Location", ProcedureType.Property);
			AddProcedure("Lock", ProcedureType.Property);
			AddProcedure("LoggedDeleteAll", ProcedureType.Function);

			// A Function closed by a space still gets "()": "x.mainDevice " becomes
			// "x.MainDevice() ", because only a '(' directly after the name suppresses the
			// brackets.
			AddProcedure("MainDevice", ProcedureType.Function);
			AddProcedure("MatchScan", ProcedureType.Function);
			AddProcedure("MatchScanDevices", ProcedureType.Function);
			AddProcedure("Merge", ProcedureType.Function);
			AddProcedure("MergeConnectors", ProcedureType.Function);


			// Name is Property, so in "x.NAME = 1" the letters are gathered after the dot, the
			// space flushes them through TransformSymbol, and the output is "x.Name = 1".
			AddProcedure("Name", ProcedureType.Property);
			AddProcedure("NestedLabel", ProcedureType.Function);
			AddProcedure("NestedName", ProcedureType.Function);
			AddProcedure("NestedRelativLabel", ProcedureType.Function);
			AddProcedure("NextLabel", ProcedureType.Function);
			AddProcedure("NextName", ProcedureType.Function);

			// Number is Property, so "x.number(" and "x.number" both keep their shape and only
			// change case, to "x.Number(" and "x.Number".
			AddProcedure("Number", ProcedureType.Property);

			// Long names need no special handling; the whole run of letters and digits after the
			// dot is one key, e.g. "objectcanbecopiedormovedtonewownerwithnrg(" becomes
			// "ObjectCanBeCopiedOrMovedToNewOwnerWithNRG(".
			AddProcedure("ObjectCanBeCopiedOrMovedToNewOwnerWithNRG", ProcedureType.Function);
			AddProcedure("ObjectHistoryEntries", ProcedureType.Function);
			AddProcedure("OldAliasFullLabel", ProcedureType.Function);
			AddProcedure("OverlayCheckIn", ProcedureType.Function);
			AddProcedure("OwnConnectors", ProcedureType.Function);
			AddProcedure("OwnDescription", ProcedureType.Property);
			AddProcedure("OwnDocuments", ProcedureType.Function);
			AddProcedure("OwnElements", ProcedureType.Function);
			// Registered in lowercase, so the output spelling is lowercase too: "x.Owner" at line
			// end becomes "x.owner()" and "x.OWNER(" becomes "x.owner(".
			AddProcedure("owner", ProcedureType.Function);
			AddProcedure("OwnerByClass", ProcedureType.Function);
			AddProcedure("OwnerByClassificationKey", ProcedureType.Function);
			AddProcedure("OwnerCollection", ProcedureType.Function);
			AddProcedure("OwnLabel", ProcedureType.Property);
			AddProcedure("OwnLayers", ProcedureType.Property);
			AddProcedure("OwnNumber", ProcedureType.Property);
			AddProcedure("OwnSpecifications", ProcedureType.Function);
			AddProcedure("OwnXMLString", ProcedureType.Property);
			AddProcedure("OwnXObjExist", ProcedureType.Function);


			// Digits inside a name are part of the key: "x.paste2" becomes "x.Paste2()" at line
			// end, while "x.paste" maps to the separate Paste entry.
			AddProcedure("Paste", ProcedureType.Function);
			AddProcedure("Paste2", ProcedureType.Function);
			AddProcedure("PathFullName", ProcedureType.Function);
			AddProcedure("Position", ProcedureType.Property);
			AddProcedure("Project", ProcedureType.Function);

			// RecalculateHierarchyInformation is Function, so "x.recalculatehierarchyinformation"
			// followed by ')' becomes "x.RecalculateHierarchyInformation())", the inserted "()"
			// coming before the closing ')'.
			AddProcedure("RecalculateHierarchyInformation", ProcedureType.Function);
			AddProcedure("RelativLabel", ProcedureType.Function);
			AddProcedure("RelativLabel2", ProcedureType.Function);
			AddProcedure("RelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("RemoveFreeProperty", ProcedureType.Function);
			AddProcedure("RemoveFromWorkingOverlay", ProcedureType.Function);
			AddProcedure("RemoveNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("Restore", ProcedureType.Function);
			AddProcedure("RestoreFromHigherWorkingOverlay", ProcedureType.Function);
			AddProcedure("ReverseLoggedChanges", ProcedureType.Function);
			AddProcedure("RevisionCDevice", ProcedureType.Function);
			AddProcedure("RIClass", ProcedureType.Property);
			AddProcedure("RS", ProcedureType.Function);


			// Save and SaveAll are separate keys; the whole gathered word is looked up, so
			// "x.saveall" maps to "SaveAll", never to "Save" plus leftover text.
			AddProcedure("Save", ProcedureType.Function);
			AddProcedure("SaveAll", ProcedureType.Function);
			AddProcedure("ScanDevices", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObject", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObjectX", ProcedureType.Function);
			AddProcedure("ScanDevicesWithDeleted", ProcedureType.Function);
			AddProcedure("ScanDevicesX", ProcedureType.Function);
			AddProcedure("ScanDocuments", ProcedureType.Function);
			AddProcedure("ScanObjects", ProcedureType.Function);
			AddProcedure("ScanObjectsByClass", ProcedureType.Function);
			AddProcedure("ScriptEngine", ProcedureType.Function);
			AddProcedure("SetAdminLocked", ProcedureType.Function);
			AddProcedure("SetChanged", ProcedureType.Function);
			AddProcedure("SetCurrentCase", ProcedureType.Function);
			AddProcedure("SetCurrentTimestampForRevision", ProcedureType.Function);
			AddProcedure("SetDocObjsStatus", ProcedureType.Function);
			AddProcedure("SetExpandable", ProcedureType.Function);
			AddProcedure("SetFreeProperty", ProcedureType.Function);
			AddProcedure("SetInternationalDescription", ProcedureType.Function);
			AddProcedure("SetInternationalLabel", ProcedureType.Function);
			AddProcedure("SetInvisibleOnMerge", ProcedureType.Function);
			AddProcedure("SetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("SetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("SetStatus", ProcedureType.Function);
			AddProcedure("SetSysLocked", ProcedureType.Function);
			AddProcedure("SetSystemRelevant", ProcedureType.Function);
			AddProcedure("ShutDownXObj", ProcedureType.Function);
			AddProcedure("SignedLabel", ProcedureType.Function);
			AddProcedure("SingleCheckDelete", ProcedureType.Function);
			// Registered in lowercase: "x.Spec(\"a\")" becomes "x.spec(\"a\")". The '(' suppresses
			// "()", and the quoted argument is copied unchanged.
			AddProcedure("spec", ProcedureType.Function);
			AddProcedure("Specifications", ProcedureType.Function);
			AddProcedure("Specs", ProcedureType.Function);
			AddProcedure("SystemFullName", ProcedureType.Function);
			AddProcedure("SystemLock", ProcedureType.Property);
			AddProcedure("SystemRefCount", ProcedureType.Function);
			AddProcedure("SystemRO", ProcedureType.Function);
			AddProcedure("SystemTemporary", ProcedureType.Function);
			AddProcedure("SystemType", ProcedureType.Function);
			AddProcedure("SystemTypeName", ProcedureType.Function);
			AddProcedure("SystemUID", ProcedureType.Function);

			AddProcedure("TextIsProvidedByNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("ThisObj", ProcedureType.Function);

			// ULFullLabel and ULFullName are Function entries, so "x.ulfullname" at line end
			// becomes "x.ULFullName()".
			AddProcedure("ULFullLabel", ProcedureType.Function);
			AddProcedure("ULFullName", ProcedureType.Function);
			AddProcedure("Undo", ProcedureType.Function);
			AddProcedure("UndoAll", ProcedureType.Function);
			AddProcedure("UndoDelete", ProcedureType.Function);
			AddProcedure("UndoSoftDelete", ProcedureType.Function);
			AddProcedure("Unit", ProcedureType.Property);

			// WorkflowObserved is Property and Workset is Function, so the same line can mix both:
			// "x.workflowobserved = x.workset" becomes "x.WorkflowObserved = x.Workset()".
			AddProcedure("WorkflowObserved", ProcedureType.Property);
			AddProcedure("Workset", ProcedureType.Function);

			// XMLGet and XMLSet are Function entries, and XMLString and XObj are Property entries,
			// so "x.xmlstring" keeps no brackets while "x.xmlget" at line end gets "()".
			AddProcedure("XMLGet", ProcedureType.Function);
			AddProcedure("XMLSet", ProcedureType.Function);
			AddProcedure("XMLString", ProcedureType.Property);
			AddProcedure("XObj", ProcedureType.Property);
			AddProcedure("XObjEquals", ProcedureType.Function);
			AddProcedure("XObjExist", ProcedureType.Function);
			// A new alphabetical run starts here. "active" is stored in lowercase, so "x.Active"
			// becomes "x.active".
			AddProcedure("active", ProcedureType.Property);
			// This name was already registered with the same spelling and type. The indexer write
			// replaces the entry with an equal one, so output does not change, and the same holds
			// for every repeat in this run that keeps spelling and type.
			AddProcedure("AddToErrorObjects", ProcedureType.Function);
			AddProcedure("AliasFullLabel", ProcedureType.Function);
			AddProcedure("AliasFullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasRelativLabel", ProcedureType.Function);
			AddProcedure("AliasRelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasSignedLabel", ProcedureType.Function);
			AddProcedure("AllBackPointerDevices", ProcedureType.Function);
			AddProcedure("AllBackPointerObjects", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("AllCConnectors", ProcedureType.Function);
			AddProcedure("AllCDevices", ProcedureType.Function);
			AddProcedure("AllDeletedBackPointerObjects", ProcedureType.Function);
			AddProcedure("AllowWritingWhileSecurityLocked", ProcedureType.Function);
			AddProcedure("AllRealCDevices", ProcedureType.Function);
			AddProcedure("AllSpecifications", ProcedureType.Function);
			AddProcedure("AreElementGroupIdsInherited", ProcedureType.Function);
			AddProcedure("Assign", ProcedureType.Function);
			AddProcedure("AssignIgnoreReferences", ProcedureType.Function);
			AddProcedure("BackPointerCDevices", ProcedureType.Function);
			AddProcedure("BackPointerCDevicesForProject", ProcedureType.Function);
			AddProcedure("BackPointerCLinks", ProcedureType.Function);
			AddProcedure("BackPointerCLinksForProject", ProcedureType.Function);
			AddProcedure("BackPointerDevices", ProcedureType.Function);
			AddProcedure("BackPointerObjects", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("Backup", ProcedureType.Function);
			AddProcedure("CalculateLinkedSpecifications", ProcedureType.Function);
			AddProcedure("CConnectors", ProcedureType.Function);
			AddProcedure("CDevice", ProcedureType.Property);
			AddProcedure("CDeviceConnectString", ProcedureType.Function);
			AddProcedure("CDevices", ProcedureType.Function);
			AddProcedure("Check", ProcedureType.Function);
			AddProcedure("CheckAll", ProcedureType.Function);
			AddProcedure("CheckAndCorrectObjects", ProcedureType.Function);
			AddProcedure("CheckCDevice", ProcedureType.Function);
			AddProcedure("CheckDelete", ProcedureType.Function);
			AddProcedure("CheckForPaste", ProcedureType.Function);
			AddProcedure("CheckLayer", ProcedureType.Function);
			AddProcedure("CheckLinkedSpecifications", ProcedureType.Function);
			AddProcedure("CheckMerge", ProcedureType.Function);
			AddProcedure("CheckObject", ProcedureType.Function);
			AddProcedure("CheckTemplateLayer", ProcedureType.Function);
			AddProcedure("Class", ProcedureType.Property);
			AddProcedure("ClearStatus", ProcedureType.Function);
			AddProcedure("CLinks", ProcedureType.Function);
			// CObject is Property again here; the Function registration further down still
			// replaces this entry until the final Property entry restores it.
			AddProcedure("CObject", ProcedureType.Property);
			AddProcedure("CompOrderNr", ProcedureType.Function);
			AddProcedure("CompOrderText", ProcedureType.Function);
			AddProcedure("ControlProperties", ProcedureType.Property);
			AddProcedure("ControlType", ProcedureType.Property);
			AddProcedure("CopyAll", ProcedureType.Function);
			AddProcedure("CopyFromMode", ProcedureType.Function);
			AddProcedure("CopyInOtherProject", ProcedureType.Function);
			AddProcedure("CreateOption", ProcedureType.Property);
			AddProcedure("CrossProjectCopy", ProcedureType.Function);
			// Repeats the earlier CS entry unchanged, so "x.cs" still becomes "x.CS()" at line
			// end.
			AddProcedure("CS", ProcedureType.Function);

			AddProcedure("DeleteAll", ProcedureType.Function);
			AddProcedure("DeletedBackPointerObjects", ProcedureType.Function);
			AddProcedure("DeleteElementGroup", ProcedureType.Function);
			AddProcedure("DeleteErrorObjects", ProcedureType.Function);
			// Dereference is Property, so "x.dereference.Name" becomes "x.Dereference.Name"
			// without brackets between the two members.
			AddProcedure("Dereference", ProcedureType.Property);
			AddProcedure("Description", ProcedureType.Property);
			AddProcedure("DescriptionBlocked", ProcedureType.Property);
			AddProcedure("DescriptionBlockedInherited", ProcedureType.Property);
			AddProcedure("DescriptionGenerator", ProcedureType.Function);
			AddProcedure("DescriptionGeneratorWithIndex", ProcedureType.Function);
			AddProcedure("DetailClass", ProcedureType.Property);
			AddProcedure("DetailType", ProcedureType.Function);
			AddProcedure("DeviceCreateMode", ProcedureType.Property);
			AddProcedure("DeviceGroup", ProcedureType.Property);
			AddProcedure("DevSymbols", ProcedureType.Function);
			AddProcedure("Dispatch", ProcedureType.Function);
			AddProcedure("Documents", ProcedureType.Function);

			AddProcedure("ElementGroupId", ProcedureType.Property);
			AddProcedure("Elements", ProcedureType.Function);
			AddProcedure("EnObs", ProcedureType.Function);

			AddProcedure("ForcedRelease", ProcedureType.Property);
			AddProcedure("FullLabel", ProcedureType.Function);
			AddProcedure("FullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("FullName", ProcedureType.Function);

			AddProcedure("GeneralRS", ProcedureType.Function);
			AddProcedure("GetAllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("GetBackpointerBehaviour", ProcedureType.Function);
			AddProcedure("GetBackPointerRightsWithReference", ProcedureType.Function);
			AddProcedure("GetChildForCDevice", ProcedureType.Function);
			AddProcedure("GetClassification", ProcedureType.Function);
			AddProcedure("GetDeleteFlag", ProcedureType.Function);
			AddProcedure("GetElementGroupIds", ProcedureType.Function);
			AddProcedure("GetElementsByClassification", ProcedureType.Function);
			AddProcedure("GetElementsByClassifications", ProcedureType.Function);
			AddProcedure("GetFirstElementByClassification", ProcedureType.Function);
			AddProcedure("GetFirstElementByClassifications", ProcedureType.Function);
			AddProcedure("GetFreeProperty", ProcedureType.Function);
			AddProcedure("GetGRSpec", ProcedureType.Function);
			AddProcedure("GetHashCode", ProcedureType.Function);
			AddProcedure("GetImplementationBehaviour", ProcedureType.Function);
			AddProcedure("GetInternationalDescription", ProcedureType.Function);
			AddProcedure("GetInternationalLabel", ProcedureType.Function);
			AddProcedure("GetMaxCountOfElementsInElementGroup", ProcedureType.Function);
			AddProcedure("GetNextTextFromNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("GetObjectByPathFullName", ProcedureType.Function);
			AddProcedure("GetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("GetObjectRights", ProcedureType.Function);
			AddProcedure("GetOwnBackpointerBehaviour", ProcedureType.Function);
			AddProcedure("GetOwnClassification", ProcedureType.Function);
			AddProcedure("GetOwnImplementationBehaviour", ProcedureType.Function);
			AddProcedure("GetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("GetOwnProductRequestBehaviour", ProcedureType.Function);
			AddProcedure("GetOwnReferenceBehaviour", ProcedureType.Function);
			AddProcedure("GetOwnScriptBlock", ProcedureType.Function);
			AddProcedure("GetOwnStatus", ProcedureType.Function);
			AddProcedure("GetProductRequestBehaviour", ProcedureType.Function);
			AddProcedure("GetReferenceBehaviour", ProcedureType.Function);
			AddProcedure("GetSavedAndDeleted", ProcedureType.Function);
			AddProcedure("GetScriptBlock", ProcedureType.Function);
			AddProcedure("GetScriptEngine", ProcedureType.Function);
			AddProcedure("GetShadowCollection", ProcedureType.Function);
			AddProcedure("GetShadowCollectionFromOverlay", ProcedureType.Function);
			AddProcedure("GetSoftDeleteFlag", ProcedureType.Function);
			AddProcedure("GetStatus", ProcedureType.Function);
			AddProcedure("GetStatusBase", ProcedureType.Function);
			AddProcedure("GetSystemStatus", ProcedureType.Function);
			AddProcedure("GetUserRights", ProcedureType.Function);
			AddProcedure("GRSpecCount", ProcedureType.Function);
			AddProcedure("GRSpecsInherited", ProcedureType.Function);

			AddProcedure("HexAddress", ProcedureType.Function);
			AddProcedure("Historys", ProcedureType.Function);

			AddProcedure("IconFileName", ProcedureType.Property);
			AddProcedure("InfoText", ProcedureType.Function);
			AddProcedure("InheritCDevices", ProcedureType.Function);
			AddProcedure("InheritCheckIn", ProcedureType.Function);
			AddProcedure("InheritMode", ProcedureType.Property);
			AddProcedure("InheritParent", ProcedureType.Function);
			AddProcedure("InheritStatus", ProcedureType.Function);
			AddProcedure("Invalid", ProcedureType.Property);
			AddProcedure("IsAdminLocked", ProcedureType.Function);
			AddProcedure("IsAlias", ProcedureType.Function);
			AddProcedure("IsChanged", ProcedureType.Function);
			AddProcedure("IsChangedAll", ProcedureType.Function);
			AddProcedure("IsElement", ProcedureType.Function);
			AddProcedure("IsElementGroupIdInherited", ProcedureType.Function);
			AddProcedure("IsExpandable", ProcedureType.Function);
			AddProcedure("IsFolder", ProcedureType.Property);
			AddProcedure("IsInheritCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsInheritSuccessorFrom", ProcedureType.Function);
			AddProcedure("IsInTemplateTree", ProcedureType.Function);
			AddProcedure("IsLocked", ProcedureType.Function);
			AddProcedure("IsOverlayCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsOwnAdminLocked", ProcedureType.Function);
			AddProcedure("IsOwnExpandable", ProcedureType.Function);
			AddProcedure("IsOwnSysLocked", ProcedureType.Function);
			AddProcedure("IsOwnSystemRelevant", ProcedureType.Function);
			AddProcedure("IsRequest", ProcedureType.Property);
			AddProcedure("IsRequestInherited", ProcedureType.Property);
			AddProcedure("IsSameCheckedInObject", ProcedureType.Function);
			AddProcedure("IsSaved", ProcedureType.Function);
			AddProcedure("IsShadowObject", ProcedureType.Function);
			AddProcedure("IsSuccessorFrom", ProcedureType.Function);
			AddProcedure("IsSuccessorOf", ProcedureType.Function);
			AddProcedure("IsSysLocked", ProcedureType.Function);
			AddProcedure("IsSystemRelevant", ProcedureType.Function);
			AddProcedure("IsVirtual", ProcedureType.Function);
			AddProcedure("IsXObjLoaded", ProcedureType.Function);

			AddProcedure("Label", ProcedureType.Property);
			AddProcedure("LabelBlocked", ProcedureType.Property);
			AddProcedure("LabelBlockedInherited", ProcedureType.Property);
			AddProcedure("LabelGenerator", ProcedureType.Function);
			AddProcedure("LabelGeneratorWithIndex", ProcedureType.Function);
			AddProcedure("Layers", ProcedureType.Property);
			// Level is Function, so "x.level" closed by ';' becomes "x.Level();" since ';' is not
			// '('.
			AddProcedure("Level", ProcedureType.Function);
			AddProcedure("LoadAll", ProcedureType.Function);
			AddProcedure("LoggedDeleteAll", ProcedureType.Function);

			AddProcedure("MatchScan", ProcedureType.Function);
			AddProcedure("Merge", ProcedureType.Function);

			AddProcedure("Name", ProcedureType.Property);
			AddProcedure("NameBlocked", ProcedureType.Property);
			AddProcedure("NameBlockedInherited", ProcedureType.Property);
			AddProcedure("NameGenerator", ProcedureType.Function);
			AddProcedure("NameGeneratorWithIndex", ProcedureType.Function);

			AddProcedure("Number", ProcedureType.Property);

			AddProcedure("ObjectCanBeCopiedOrMovedToNewOwnerWithNRG", ProcedureType.Function);
			AddProcedure("ObjectHistoryEntries", ProcedureType.Function);
			AddProcedure("OrderNr", ProcedureType.Property);
			AddProcedure("OrderText", ProcedureType.Property);
			AddProcedure("OverlayCheckIn", ProcedureType.Function);
			AddProcedure("OwnActive", ProcedureType.Property);
			AddProcedure("OwnCConnectors", ProcedureType.Function);
			AddProcedure("OwnClass", ProcedureType.Property);
			AddProcedure("OwnControlProperties", ProcedureType.Property);
			AddProcedure("OwnControlType", ProcedureType.Property);
			AddProcedure("OwnCreateOption", ProcedureType.Property);
			AddProcedure("OwnDescription", ProcedureType.Property);
			AddProcedure("OwnDetailClass", ProcedureType.Property);
			AddProcedure("OwnDeviceCreateMode", ProcedureType.Property);
			AddProcedure("OwnDeviceGroup", ProcedureType.Property);
			AddProcedure("OwnDevSymbols", ProcedureType.Function);
			AddProcedure("OwnDocuments", ProcedureType.Function);
			AddProcedure("OwnElements", ProcedureType.Function);
			AddProcedure("owner", ProcedureType.Function);
			AddProcedure("OwnerByClass", ProcedureType.Function);
			AddProcedure("OwnerByClassificationKey", ProcedureType.Function);
			AddProcedure("OwnerCollection", ProcedureType.Function);
			AddProcedure("OwnIconFileName", ProcedureType.Property);
			AddProcedure("OwnLabel", ProcedureType.Property);
			AddProcedure("OwnLayers", ProcedureType.Property);
			AddProcedure("OwnNumber", ProcedureType.Property);
			AddProcedure("OwnOrderNr", ProcedureType.Property);
			AddProcedure("OwnOrderText", ProcedureType.Property);
			AddProcedure("OwnRevisionType", ProcedureType.Property);
			AddProcedure("OwnRIClass", ProcedureType.Property);
			AddProcedure("OwnScript", ProcedureType.Property);
			AddProcedure("OwnSpecifications", ProcedureType.Function);
			AddProcedure("OwnVirtual", ProcedureType.Property);
			AddProcedure("OwnXMLString", ProcedureType.Property);
			AddProcedure("OwnXObjExist", ProcedureType.Function);

			AddProcedure("Paste", ProcedureType.Function);
			AddProcedure("Paste2", ProcedureType.Function);
			AddProcedure("PathFullName", ProcedureType.Function);
			// Prefix is Function here, while names such as DevicePrefix registered further down
			// are Property; each lowercase key is independent, so one does not affect the other.
			AddProcedure("Prefix", ProcedureType.Function);
			AddProcedure("Project", ProcedureType.Function);
			AddProcedure("ProjectDevices", ProcedureType.Function);
			AddProcedure("ProjectInstance", ProcedureType.Property);

			AddProcedure("RealCDevices", ProcedureType.Function);
			AddProcedure("RealElements", ProcedureType.Function);
			AddProcedure("RecalculateHierarchyInformation", ProcedureType.Function);
			AddProcedure("RegisterForReleaseStaticCollections", ProcedureType.Function);
			AddProcedure("RelativLabel", ProcedureType.Function);
			AddProcedure("RelativLabel2", ProcedureType.Function);
			AddProcedure("RelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("RemoveFreeProperty", ProcedureType.Function);
			AddProcedure("RemoveFromWorkingOverlay", ProcedureType.Function);
			AddProcedure("ResetOwnUniqueLabel", ProcedureType.Function);
			AddProcedure("Restore", ProcedureType.Function);
			AddProcedure("RestoreFromHigherWorkingOverlay", ProcedureType.Function);
			AddProcedure("RevisionType", ProcedureType.Property);
			AddProcedure("RIClass", ProcedureType.Property);
			AddProcedure("RIType", ProcedureType.Function);
			AddProcedure("RS", ProcedureType.Function);

			AddProcedure("Save", ProcedureType.Function);
			AddProcedure("SaveAll", ProcedureType.Function);
			AddProcedure("ScanDevices", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObject", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObjectX", ProcedureType.Function);
			AddProcedure("ScanDevicesWithDeleted", ProcedureType.Function);
			AddProcedure("ScanDevicesX", ProcedureType.Function);
			AddProcedure("ScanDocuments", ProcedureType.Function);
			AddProcedure("ScanObjects", ProcedureType.Function);
			AddProcedure("ScanObjectsByClass", ProcedureType.Function);
			// Script is Property, so "x.script" becomes "x.Script" whether or not an argument list
			// follows.
			AddProcedure("Script", ProcedureType.Property);
			AddProcedure("ScriptEngine", ProcedureType.Function);
			AddProcedure("SetAdminLocked", ProcedureType.Function);
			AddProcedure("SetBackpointerBehaviour", ProcedureType.Function);
			AddProcedure("SetChanged", ProcedureType.Function);
			AddProcedure("SetClassification", ProcedureType.Function);
			AddProcedure("SetExpandable", ProcedureType.Function);
			AddProcedure("SetFreeProperty", ProcedureType.Function);
			AddProcedure("SetGRSpec", ProcedureType.Function);
			AddProcedure("SetImplementationBehaviour", ProcedureType.Function);
			AddProcedure("SetInternationalDescription", ProcedureType.Function);
			AddProcedure("SetInternationalLabel", ProcedureType.Function);
			AddProcedure("SetInvisibleOnMerge", ProcedureType.Function);
			AddProcedure("SetMaxCountOfElementsInElementGroup", ProcedureType.Function);
			AddProcedure("SetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("SetOwnClassification", ProcedureType.Function);
			AddProcedure("SetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("SetOwnScriptBlock", ProcedureType.Function);
			AddProcedure("SetProductRequestBehaviour", ProcedureType.Function);
			AddProcedure("SetReferenceBehaviour", ProcedureType.Function);
			AddProcedure("SetScriptBlock", ProcedureType.Function);
			AddProcedure("SetStatus", ProcedureType.Function);
			AddProcedure("SetSysLocked", ProcedureType.Function);
			AddProcedure("SetSystemRelevant", ProcedureType.Function);
			AddProcedure("ShutDownXObj", ProcedureType.Function);
			AddProcedure("SignedLabel", ProcedureType.Function);
			AddProcedure("SingleCheckDelete", ProcedureType.Function);
			AddProcedure("spec", ProcedureType.Function);
			AddProcedure("Specifications", ProcedureType.Function);
			AddProcedure("Specs", ProcedureType.Function);
			AddProcedure("SystemFullName", ProcedureType.Function);
			AddProcedure("SystemLock", ProcedureType.Property);
			AddProcedure("SystemRefCount", ProcedureType.Function);
			AddProcedure("SystemRO", ProcedureType.Function);
			AddProcedure("SystemTemporary", ProcedureType.Function);
			AddProcedure("SystemType", ProcedureType.Function);
			AddProcedure("SystemTypeName", ProcedureType.Function);
			AddProcedure("SystemUID", ProcedureType.Function);

			AddProcedure("TextIsProvidedByNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("ThisObj", ProcedureType.Function);

			AddProcedure("Undo", ProcedureType.Function);
			AddProcedure("UndoAll", ProcedureType.Function);
			AddProcedure("UndoDelete", ProcedureType.Function);
			AddProcedure("UndoSoftDelete", ProcedureType.Function);
			AddProcedure("UniqueLabel", ProcedureType.Property);
			AddProcedure("UniqueLabelInherited", ProcedureType.Property);
			AddProcedure("UniqueLabelIsOwn", ProcedureType.Function);
			AddProcedure("UseCases", ProcedureType.Property);
			// Virtual and Visible are Property entries, so "x.visible = 0" becomes "x.Visible =
			// 0".
			AddProcedure("Virtual", ProcedureType.Property);
			AddProcedure("VirtualElements", ProcedureType.Function);
			AddProcedure("Visible", ProcedureType.Property);
			AddProcedure("WorkflowObserved", ProcedureType.Property);
			AddProcedure("Workset", ProcedureType.Function);

			AddProcedure("XMLGet", ProcedureType.Function);
			AddProcedure("XMLSet", ProcedureType.Function);
			AddProcedure("XMLString", ProcedureType.Property);
			AddProcedure("XObj", ProcedureType.Property);
			AddProcedure("XObjEquals", ProcedureType.Function);
			AddProcedure("XObjExist", ProcedureType.Function);
			// A further run starts here. AcceptStaticLinkValues is Property, so a trailing
			// "x.acceptstaticlinkvalues" becomes "x.AcceptStaticLinkValues" without "()".
			AddProcedure("AcceptStaticLinkValues", ProcedureType.Property);
			AddProcedure("AddToErrorObjects", ProcedureType.Function);
			AddProcedure("AliasFullLabel", ProcedureType.Function);
			AddProcedure("AliasFullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasRelativLabel", ProcedureType.Function);
			AddProcedure("AliasRelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasSignedLabel", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("AllowWritingWhileSecurityLocked", ProcedureType.Function);
			AddProcedure("Assign", ProcedureType.Function);
			AddProcedure("AssignIgnoreReferences", ProcedureType.Function);
			AddProcedure("BackPointerSpecifications", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("Backup", ProcedureType.Function);

			AddProcedure("CalcFrom", ProcedureType.Function);
			AddProcedure("CalcTo", ProcedureType.Function);
			AddProcedure("CalcToEx", ProcedureType.Function);
			AddProcedure("CalculateLinkedSpecifications", ProcedureType.Function);
			AddProcedure("CalculateStaticLinkXValue", ProcedureType.Function);
			AddProcedure("CaseValueArray", ProcedureType.Function);
			AddProcedure("CaseXValueArray", ProcedureType.Function);
			AddProcedure("Check", ProcedureType.Function);
			AddProcedure("CheckAll", ProcedureType.Function);
			AddProcedure("CheckAndCorrectObjects", ProcedureType.Function);
			AddProcedure("CheckDelete", ProcedureType.Function);
			AddProcedure("CheckForPaste", ProcedureType.Function);
			AddProcedure("CheckLayer", ProcedureType.Function);
			AddProcedure("CheckLinkedSpecifications", ProcedureType.Function);
			AddProcedure("CheckMerge", ProcedureType.Function);
			AddProcedure("CheckObject", ProcedureType.Function);
			AddProcedure("CheckProductRequest", ProcedureType.Function);
			AddProcedure("CheckTemplateLayer", ProcedureType.Function);
			AddProcedure("CheckValid", ProcedureType.Function);
			AddProcedure("CheckXValid", ProcedureType.Function);
			AddProcedure("ClearProperties", ProcedureType.Function);
			AddProcedure("ClearXValues", ProcedureType.Function);
			AddProcedure("ControlProperties", ProcedureType.Property);
			AddProcedure("ControlType", ProcedureType.Property);
			AddProcedure("CopyAll", ProcedureType.Function);
			AddProcedure("CopyFromMode", ProcedureType.Function);
			AddProcedure("CopyInOtherProject", ProcedureType.Function);
			// Count is Function, so "x.count" at line end becomes "x.Count()", and "x.Count(1)"
			// keeps its own brackets and gets none added.
			AddProcedure("Count", ProcedureType.Function);
			AddProcedure("CreateLinkInfo", ProcedureType.Function);
			AddProcedure("CreateLinkInfoObject", ProcedureType.Function);
			AddProcedure("CreateLocalStandardTable", ProcedureType.Function);
			AddProcedure("CrossProjectCopy", ProcedureType.Function);
			AddProcedure("CS", ProcedureType.Function);
			AddProcedure("CSpecification", ProcedureType.Property);
			AddProcedure("CSpecificationConnectString", ProcedureType.Function);

			AddProcedure("D3Mode", ProcedureType.Property);
			AddProcedure("DeleteAll", ProcedureType.Function);
			AddProcedure("DeleteErrorObjects", ProcedureType.Function);
			AddProcedure("DeleteLinkInfo", ProcedureType.Function);
			AddProcedure("DeleteLinkInfoObject", ProcedureType.Function);
			AddProcedure("Description", ProcedureType.Property);
			AddProcedure("DetachFromStaticLink", ProcedureType.Property);
			AddProcedure("DetachXValueFromStaticLink", ProcedureType.Function);
			AddProcedure("DeviceStatus", ProcedureType.Property);
			AddProcedure("DeviceStatusValue", ProcedureType.Property);
			AddProcedure("Dispatch", ProcedureType.Function);
			AddProcedure("DisplayValue", ProcedureType.Function);

			AddProcedure("ForcedRelease", ProcedureType.Property);
			// Format is Property, so "x.format" becomes "x.Format" in every position.
			AddProcedure("Format", ProcedureType.Property);
			AddProcedure("FormattingDigits", ProcedureType.Property);
			AddProcedure("FreePropertyGroupName", ProcedureType.Property);
			AddProcedure("FreePropertyName", ProcedureType.Property);
			AddProcedure("FullFileName", ProcedureType.Function);
			AddProcedure("FullLabel", ProcedureType.Function);
			AddProcedure("FullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("FullName", ProcedureType.Function);
			AddProcedure("GeneralRS", ProcedureType.Function);
			AddProcedure("GetAllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("GetBackPointerRightsWithReference", ProcedureType.Function);
			AddProcedure("GetDefaultUnitForUnitSystem", ProcedureType.Function);
			AddProcedure("GetDeleteFlag", ProcedureType.Function);
			AddProcedure("GetDisplayXValue", ProcedureType.Function);
			AddProcedure("GetEffectivePrecision", ProcedureType.Function);
			AddProcedure("GetFormattedValue", ProcedureType.Function);
			AddProcedure("GetHashCode", ProcedureType.Function);
			AddProcedure("GetHelpText", ProcedureType.Function);
			AddProcedure("GetInternationalDescription", ProcedureType.Function);
			AddProcedure("GetInternationalDisplayValue", ProcedureType.Function);
			AddProcedure("GetInternationalDisplayXValue", ProcedureType.Function);
			AddProcedure("GetInternationalLabel", ProcedureType.Function);
			AddProcedure("GetInternationalValue", ProcedureType.Function);
			AddProcedure("GetInternationalXValue", ProcedureType.Function);
			AddProcedure("GetLinkedSpecification", ProcedureType.Function);
			AddProcedure("GetLinkInfoObject", ProcedureType.Function);
			AddProcedure("GetNextTextFromNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("GetObjectByPathFullName", ProcedureType.Function);
			AddProcedure("GetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("GetObjectRights", ProcedureType.Function);
			AddProcedure("GetOwnDefaultUnitForUnitSystem", ProcedureType.Function);
			AddProcedure("GetOwnHelpText", ProcedureType.Function);
			AddProcedure("GetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("GetOwnInternationalValue", ProcedureType.Function);
			AddProcedure("GetOwnInternationalXValue", ProcedureType.Function);
			AddProcedure("GetOwnLinkInfoObject", ProcedureType.Function);
			AddProcedure("GetOwnScriptBlock", ProcedureType.Function);
			AddProcedure("GetOwnXValue", ProcedureType.Function);
			AddProcedure("GetPhysUnit", ProcedureType.Function);
			AddProcedure("GetSavedAndDeleted", ProcedureType.Function);
			AddProcedure("GetScriptBlock", ProcedureType.Function);
			AddProcedure("GetScriptEngine", ProcedureType.Function);
			AddProcedure("GetShadowCollection", ProcedureType.Function);
			AddProcedure("GetShadowCollectionFromOverlay", ProcedureType.Function);
			AddProcedure("GetSIXValue", ProcedureType.Function);
			AddProcedure("GetSoftDeleteFlag", ProcedureType.Function);
			AddProcedure("GetSpecOwner", ProcedureType.Function);
			AddProcedure("GetStaticLinkedSpecification", ProcedureType.Function);
			AddProcedure("GetStaticXLinkedSpecification", ProcedureType.Function);
			AddProcedure("GetStatusBase", ProcedureType.Function);
			AddProcedure("GetSystemStatus", ProcedureType.Function);
			AddProcedure("GetUserRights", ProcedureType.Function);
			AddProcedure("GetValueBlocked", ProcedureType.Function);
			AddProcedure("GetValueByCase", ProcedureType.Function);
			AddProcedure("GetValueFromStandardValueDescription", ProcedureType.Function);
			AddProcedure("GetValueRSByCase", ProcedureType.Function);
			AddProcedure("GetXLinkedSpecification", ProcedureType.Function);
			AddProcedure("GetXValue", ProcedureType.Function);
			AddProcedure("GetXValueFromStandardValueDescription", ProcedureType.Function);
			AddProcedure("GetXValueRS", ProcedureType.Function);
			AddProcedure("GetXValueRSByCase", ProcedureType.Function);

			AddProcedure("HelpTextCount", ProcedureType.Function);
			AddProcedure("HexAddress", ProcedureType.Function);
			AddProcedure("Historys", ProcedureType.Function);

			AddProcedure("InfoText", ProcedureType.Function);
			AddProcedure("Inheritance", ProcedureType.Property);
			AddProcedure("InheritCheckIn", ProcedureType.Function);
			AddProcedure("InheritMode", ProcedureType.Property);
			AddProcedure("InheritParent", ProcedureType.Function);
			AddProcedure("InheritStatus", ProcedureType.Function);
			AddProcedure("Invalid", ProcedureType.Property);
			AddProcedure("IsAdminLocked", ProcedureType.Function);
			AddProcedure("IsAlias", ProcedureType.Function);
			AddProcedure("IsChanged", ProcedureType.Function);
			AddProcedure("IsChangedAll", ProcedureType.Function);
			AddProcedure("IsDefaultUnitInUse", ProcedureType.Function);
			AddProcedure("IsExpandable", ProcedureType.Function);
			AddProcedure("IsFolder", ProcedureType.Property);
			AddProcedure("IsInheritCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsInTemplateTree", ProcedureType.Function);
			AddProcedure("IsLinkObjectBlocked", ProcedureType.Function);
			AddProcedure("IsLinkObjectValid", ProcedureType.Function);
			AddProcedure("IsLockable", ProcedureType.Property);
			AddProcedure("IsLocked", ProcedureType.Function);
			AddProcedure("IsMandatoryTab", ProcedureType.Function);
			AddProcedure("IsOverlayCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsOwnAdminLocked", ProcedureType.Function);
			AddProcedure("IsOwnExpandable", ProcedureType.Function);
			AddProcedure("IsOwnSysLocked", ProcedureType.Function);
			AddProcedure("IsOwnSystemRelevant", ProcedureType.Function);
			AddProcedure("IsRange", ProcedureType.Function);
			AddProcedure("IsSameCheckedInObject", ProcedureType.Function);
			AddProcedure("IsSaved", ProcedureType.Function);
			AddProcedure("IsShadowObject", ProcedureType.Function);
			AddProcedure("IsStaticLinkXValueAccepted", ProcedureType.Function);
			AddProcedure("IsSuccessorOf", ProcedureType.Function);
			AddProcedure("IsSysLocked", ProcedureType.Function);
			AddProcedure("IsSystemRelevant", ProcedureType.Function);
			AddProcedure("IsUnitConversionRelevant", ProcedureType.Property);
			AddProcedure("IsValueValid", ProcedureType.Function);
			AddProcedure("IsValueValidEx", ProcedureType.Function);
			AddProcedure("IsViewMandatoryTab", ProcedureType.Function);
			AddProcedure("IsVirtual", ProcedureType.Function);
			AddProcedure("IsWorkflowReference", ProcedureType.Function);
			AddProcedure("IsXObjLoaded", ProcedureType.Function);
			AddProcedure("IsXValueDetachedFromStaticLink", ProcedureType.Function);
			// Item is Function, so in "f(x.item)" the ')' closes "item" with brackets false and
			// the output is "f(x.Item())".
			AddProcedure("Item", ProcedureType.Function);

			AddProcedure("Label", ProcedureType.Property);
			AddProcedure("Layers", ProcedureType.Property);
			// Length is Property, so "x.length + 1" becomes "x.Length + 1"; the space closes the
			// name and the '+' switches the next identifier back to a variable.
			AddProcedure("Length", ProcedureType.Property);
			AddProcedure("LinkCache", ProcedureType.Function);
			AddProcedure("LinkInfo", ProcedureType.Function);
			AddProcedure("LinkObject", ProcedureType.Property);
			AddProcedure("LinkObjectConnectString", ProcedureType.Function);
			AddProcedure("LoadAll", ProcedureType.Function);
			AddProcedure("LoggedDeleteAll", ProcedureType.Function);
			AddProcedure("LValue", ProcedureType.Function);
			AddProcedure("LXValue", ProcedureType.Function);

			AddProcedure("MakeVisible", ProcedureType.Function);
			AddProcedure("MappingTable", ProcedureType.Function);
			AddProcedure("MatchScan", ProcedureType.Function);
			AddProcedure("MaxLinkedXValueCount", ProcedureType.Function);
			AddProcedure("MaxStaticLinkedXValueCount", ProcedureType.Function);
			AddProcedure("Merge", ProcedureType.Function);

			AddProcedure("Name", ProcedureType.Property);
			AddProcedure("NestedName", ProcedureType.Function);

			AddProcedure("ObjectCanBeCopiedOrMovedToNewOwnerWithNRG", ProcedureType.Function);
			AddProcedure("ObjectHistoryEntries", ProcedureType.Function);
			AddProcedure("OldIsRange", ProcedureType.Function);
			AddProcedure("OverlayCheckIn", ProcedureType.Function);
			AddProcedure("OwnControlProperties", ProcedureType.Property);
			AddProcedure("OwnControlType", ProcedureType.Property);
			AddProcedure("OwnCSpecification", ProcedureType.Property);
			AddProcedure("OwnD3Mode", ProcedureType.Property);
			AddProcedure("OwnDescription", ProcedureType.Property);
			AddProcedure("OwnDeviceStatus", ProcedureType.Property);
			AddProcedure("OwnDeviceStatusValue", ProcedureType.Property);
			AddProcedure("owner", ProcedureType.Function);
			AddProcedure("OwnerByClass", ProcedureType.Function);
			AddProcedure("OwnerByClassificationKey", ProcedureType.Function);
			AddProcedure("OwnerCollection", ProcedureType.Function);
			AddProcedure("OwnFormat", ProcedureType.Property);
			AddProcedure("OwnFormattingDigits", ProcedureType.Property);
			AddProcedure("OwnFreePropertyGroupName", ProcedureType.Property);
			AddProcedure("OwnFreePropertyName", ProcedureType.Property);
			AddProcedure("OwnHelpTextCount", ProcedureType.Function);
			AddProcedure("OwnInheritance", ProcedureType.Property);
			AddProcedure("OwnIsLockable", ProcedureType.Property);
			AddProcedure("OwnIsUnitConversionRelevant", ProcedureType.Property);
			AddProcedure("OwnLayers", ProcedureType.Property);
			AddProcedure("OwnLength", ProcedureType.Property);
			AddProcedure("OwnLinkInfo", ProcedureType.Function);
			AddProcedure("OwnLinkObject", ProcedureType.Property);
			AddProcedure("OwnPrecision", ProcedureType.Property);
			AddProcedure("OwnProductRequest", ProcedureType.Property);
			AddProcedure("OwnRangeCheckMode", ProcedureType.Property);
			AddProcedure("OwnRangeType", ProcedureType.Property);
			AddProcedure("OwnScript", ProcedureType.Property);
			AddProcedure("OwnSection", ProcedureType.Property);
			AddProcedure("OwnSpecifications", ProcedureType.Function);
			AddProcedure("OwnStandardTable", ProcedureType.Property);
			AddProcedure("OwnTabIndex", ProcedureType.Property);
			AddProcedure("OwnType", ProcedureType.Property);
			AddProcedure("OwnUnit", ProcedureType.Property);
			AddProcedure("OwnValue", ProcedureType.Property);
			AddProcedure("OwnXMLString", ProcedureType.Property);
			AddProcedure("OwnXObjExist", ProcedureType.Function);

			AddProcedure("Paste", ProcedureType.Function);
			AddProcedure("Paste2", ProcedureType.Function);
			AddProcedure("PathFullName", ProcedureType.Function);
			AddProcedure("PhysUnitLabel", ProcedureType.Function);
			// Stored in lowercase, so "x.Precision" becomes "x.precision"; the spelling used here
			// is the one that reaches the output.
			AddProcedure("precision", ProcedureType.Property);
			AddProcedure("ProductRequest", ProcedureType.Property);
			AddProcedure("ProductUnit", ProcedureType.Function);
			AddProcedure("ProductValue", ProcedureType.Function);
			AddProcedure("Project", ProcedureType.Function);

			AddProcedure("RangeCheckMode", ProcedureType.Property);
			AddProcedure("RangeType", ProcedureType.Property);
			AddProcedure("RealStandardTable", ProcedureType.Property);
			AddProcedure("RecalculateHierarchyInformation", ProcedureType.Function);
			AddProcedure("RefreshUnit", ProcedureType.Function);
			AddProcedure("RelativLabel", ProcedureType.Function);
			AddProcedure("RelativLabel2", ProcedureType.Function);
			AddProcedure("RelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("RemoveFromWorkingOverlay", ProcedureType.Function);
			AddProcedure("Restore", ProcedureType.Function);
			AddProcedure("RestoreFromHigherWorkingOverlay", ProcedureType.Function);
			AddProcedure("RS", ProcedureType.Function);

			AddProcedure("Save", ProcedureType.Function);
			AddProcedure("SaveAll", ProcedureType.Function);
			AddProcedure("ScanDevices", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObject", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObjectX", ProcedureType.Function);
			AddProcedure("ScanDevicesWithDeleted", ProcedureType.Function);
			AddProcedure("ScanDevicesX", ProcedureType.Function);
			AddProcedure("ScanDocuments", ProcedureType.Function);
			AddProcedure("ScanObjects", ProcedureType.Function);
			AddProcedure("ScanObjectsByClass", ProcedureType.Function);
			AddProcedure("Script", ProcedureType.Property);
			AddProcedure("ScriptEngine", ProcedureType.Function);
			// Section is Function while OwnSection above is Property. They are different keys, so
			// "x.section" gets "()" at line end and "x.ownsection" does not.
			AddProcedure("Section", ProcedureType.Function);
			AddProcedure("SetAcceptStaticLinkXValue", ProcedureType.Function);
			AddProcedure("SetAdminLocked", ProcedureType.Function);
			AddProcedure("SetChanged", ProcedureType.Function);
			AddProcedure("SetDefaultUnitForUnitSystem", ProcedureType.Function);
			AddProcedure("SetExpandable", ProcedureType.Function);
			AddProcedure("SetHelpText", ProcedureType.Function);
			AddProcedure("SetInternationalDescription", ProcedureType.Function);
			AddProcedure("SetInternationalLabel", ProcedureType.Function);
			AddProcedure("SetInternationalValue", ProcedureType.Function);
			AddProcedure("SetInternationalXValue", ProcedureType.Function);
			AddProcedure("SetInvisibleOnMerge", ProcedureType.Function);
			AddProcedure("SetMandatoryTab", ProcedureType.Function);
			AddProcedure("SetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("SetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("SetOwnInternationalValue", ProcedureType.Function);
			AddProcedure("SetOwnInternationalXValue", ProcedureType.Function);
			AddProcedure("SetOwnScriptBlock", ProcedureType.Function);
			AddProcedure("SetScriptBlock", ProcedureType.Function);
			AddProcedure("SetSIXValue", ProcedureType.Function);
			AddProcedure("SetSysLocked", ProcedureType.Function);
			AddProcedure("SetSystemRelevant", ProcedureType.Function);
			AddProcedure("SetUnitWithoutValueConversion", ProcedureType.Function);
			AddProcedure("SetViewMandatoryTab", ProcedureType.Function);
			AddProcedure("SetWorkflowReference", ProcedureType.Function);
			AddProcedure("SetXValue", ProcedureType.Function);
			AddProcedure("ShutDownXObj", ProcedureType.Function);
			AddProcedure("SignedLabel", ProcedureType.Function);
			AddProcedure("SingleCheckDelete", ProcedureType.Function);
			AddProcedure("SIValue", ProcedureType.Property);
			AddProcedure("spec", ProcedureType.Function);
			AddProcedure("Specifications", ProcedureType.Function);
			AddProcedure("Specs", ProcedureType.Function);
			AddProcedure("StandardTable", ProcedureType.Property);
			AddProcedure("StandardTableConnectString", ProcedureType.Function);
			AddProcedure("StandardValue", ProcedureType.Function);
			AddProcedure("StandardValueDescription", ProcedureType.Function);
			AddProcedure("StandardXValueDescription", ProcedureType.Function);
			AddProcedure("StaticLinkDisplayValue", ProcedureType.Function);
			AddProcedure("StaticLinkDisplayXValue", ProcedureType.Function);
			AddProcedure("StaticLinkValue", ProcedureType.Function);
			AddProcedure("StaticLinkXValue", ProcedureType.Function);
			AddProcedure("SystemFullName", ProcedureType.Function);
			AddProcedure("SystemRefCount", ProcedureType.Function);
			AddProcedure("SystemRO", ProcedureType.Function);
			AddProcedure("SystemTemporary", ProcedureType.Function);
			AddProcedure("SystemType", ProcedureType.Function);
			AddProcedure("SystemTypeName", ProcedureType.Function);
			AddProcedure("SystemUID", ProcedureType.Function);

			AddProcedure("TabIndex", ProcedureType.Property);
			AddProcedure("TextIsProvidedByNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("ThisObj", ProcedureType.Function);
			// Type is Property here and in its later repeats, so "x.TYPE" becomes "x.Type".
			AddProcedure("Type", ProcedureType.Property);

			AddProcedure("Undo", ProcedureType.Function);
			AddProcedure("UndoAll", ProcedureType.Function);
			AddProcedure("UndoDelete", ProcedureType.Function);
			AddProcedure("UndoSoftDelete", ProcedureType.Function);
			AddProcedure("Unit", ProcedureType.Property);
			AddProcedure("UseCases", ProcedureType.Property);
			AddProcedure("UseCasesInherited", ProcedureType.Property);

			// Stored in lowercase, so "x.Value = 2" becomes "x.value = 2".
			AddProcedure("value", ProcedureType.Property);
			AddProcedure("ValueBlocked", ProcedureType.Function);
			AddProcedure("ValueCompletelyBlocked", ProcedureType.Function);

			AddProcedure("View", ProcedureType.Property);
			AddProcedure("ViewInherited", ProcedureType.Property);

			AddProcedure("WorkflowObserved", ProcedureType.Property);
			AddProcedure("Workset", ProcedureType.Function);

			AddProcedure("XMLGet", ProcedureType.Function);
			AddProcedure("XMLSet", ProcedureType.Function);
			AddProcedure("XMLString", ProcedureType.Property);
			AddProcedure("XObj", ProcedureType.Property);
			AddProcedure("XObjEquals", ProcedureType.Function);
			AddProcedure("XObjExist", ProcedureType.Function);
			AddProcedure("XValueArray", ProcedureType.Function);
			AddProcedure("XValueByCase", ProcedureType.Function);
			// Another run starts. AcceptCollision is Function, so "x.acceptcollision" at line end
			// becomes "x.AcceptCollision()".
			AddProcedure("AcceptCollision", ProcedureType.Function);
			AddProcedure("ActivateSoftDeleteWatcher", ProcedureType.Function);
			AddProcedure("ActivateTimestampWatcher", ProcedureType.Function);
			AddProcedure("AdditionalProject", ProcedureType.Property);
			AddProcedure("AddToChangedObjects", ProcedureType.Function);
			AddProcedure("AddToCurrentUndoState", ProcedureType.Function);
			AddProcedure("AddToErrorLog", ProcedureType.Function);
			AddProcedure("Archive", ProcedureType.Function);

			AddProcedure("BaseMemoryThreshold", ProcedureType.Property);
			AddProcedure("BuildD3FromBinaryString", ProcedureType.Function);
			AddProcedure("BuildXObjFromBinaryString", ProcedureType.Function);

			AddProcedure("CacheEntriesCount", ProcedureType.Function);
			AddProcedure("CancelPreLoadMonitor", ProcedureType.Function);
			AddProcedure("ChangedObjects", ProcedureType.Function);
			AddProcedure("ChangedObjectsOverflow", ProcedureType.Function);
			AddProcedure("CheckAll", ProcedureType.Function);
			AddProcedure("CheckDatabaseCredentials", ProcedureType.Function);
			AddProcedure("CheckDataBaseIndices", ProcedureType.Function);
			AddProcedure("CheckDataBaseTables", ProcedureType.Function);
			AddProcedure("CheckDBObjectName", ProcedureType.Function);
			AddProcedure("CheckinAllTempDevicesForDBSearch", ProcedureType.Function);
			AddProcedure("CheckLayer", ProcedureType.Function);
			AddProcedure("CheckTimestampUids", ProcedureType.Function);
			AddProcedure("CheckVersion", ProcedureType.Function);
			AddProcedure("ClearCache", ProcedureType.Function);
			AddProcedure("ClearDBSyncName", ProcedureType.Function);
			AddProcedure("Clipboard", ProcedureType.Function);
			AddProcedure("ClipboardObject", ProcedureType.Property);
			AddProcedure("CollectionCount", ProcedureType.Function);
			AddProcedure("ComosVersion", ProcedureType.Function);
			AddProcedure("CompareTimestamp", ProcedureType.Property);
			AddProcedure("CompressCache", ProcedureType.Function);
			AddProcedure("CompressDatabaseAndDBDirectory", ProcedureType.Function);
			AddProcedure("CompressDatabaseAndDBDirectoryTimestamp", ProcedureType.Function);
			AddProcedure("ConnectionStatus", ProcedureType.Function);
			AddProcedure("ConnectWithComosSystem", ProcedureType.Function);
			AddProcedure("ConvertAnsiToUnicode", ProcedureType.Function);
			AddProcedure("ConvertPattern", ProcedureType.Function);
			AddProcedure("ConvertUnicodeToAnsi", ProcedureType.Function);
			AddProcedure("ConvertXmlSpecifications", ProcedureType.Function);
			// Copy and CopyFile are separate keys, so "x.copy" maps only to "Copy" and
			// "x.copyfile" only to "CopyFile".
			AddProcedure("Copy", ProcedureType.Function);
			AddProcedure("CopyFile", ProcedureType.Function);
			AddProcedure("CopyFileWithoutFTIndexUpdating", ProcedureType.Function);
			AddProcedure("CopyFrom", ProcedureType.Function);
			AddProcedure("CopyProject", ProcedureType.Function);
			AddProcedure("CreateDatabase", ProcedureType.Function);
			AddProcedure("CreateDeviceObject", ProcedureType.Function);
			AddProcedure("CreateNewCurrentTimeStamp", ProcedureType.Function);
			AddProcedure("CreateNewRollbackState", ProcedureType.Function);
			AddProcedure("CreateNewUser", ProcedureType.Function);
			AddProcedure("CreateObject", ProcedureType.Function);
			AddProcedure("CreateObjectStructure", ProcedureType.Function);
			AddProcedure("CrossProjectCopy", ProcedureType.Function);
			AddProcedure("CurrentDatabaseVersion", ProcedureType.Function);
			AddProcedure("CurrentDocumentVersion", ProcedureType.Function);
			AddProcedure("CurrentRollbackState", ProcedureType.Property);
			AddProcedure("CurrentUndoState", ProcedureType.Property);
			AddProcedure("Custom", ProcedureType.Function);

			AddProcedure("DatabaseOperationsOverlayMode", ProcedureType.Property);
			AddProcedure("DatabaseType", ProcedureType.Function);
			AddProcedure("DBPriority", ProcedureType.Property);
			AddProcedure("DBSyncName", ProcedureType.Property);
			AddProcedure("DBVersionChange", ProcedureType.Function);
			AddProcedure("Dearchive", ProcedureType.Function);
			AddProcedure("DebugMode", ProcedureType.Property);
			AddProcedure("DefaultFlag", ProcedureType.Function);
			AddProcedure("DeleteDatabaseTables", ProcedureType.Function);
			AddProcedure("DeleteErrorObjects", ProcedureType.Function);
			AddProcedure("DeleteForCopyFrom", ProcedureType.Function);
			AddProcedure("DeletePreLoadIndex", ProcedureType.Function);
			AddProcedure("DevicesWithoutProjection", ProcedureType.Function);
			AddProcedure("DisableChangedObjects", ProcedureType.Property);
			AddProcedure("DisConnectFromComosSystem", ProcedureType.Function);
			AddProcedure("DisConnectFromDatabase", ProcedureType.Function);
			AddProcedure("DisposeAllModules", ProcedureType.Function);
			AddProcedure("DocumentVersion", ProcedureType.Property);
			AddProcedure("DragObject", ProcedureType.Property);

			AddProcedure("ErrorText", ProcedureType.Function);
			// Escape is Function, so "x.escape(" becomes "x.Escape(" and a trailing "x.escape"
			// becomes "x.Escape()".
			AddProcedure("Escape", ProcedureType.Function);
			AddProcedure("ExecuteCopyFrom", ProcedureType.Function);
			AddProcedure("ExistsProjectsInDB", ProcedureType.Function);
			AddProcedure("ExportDatabase", ProcedureType.Function);
			AddProcedure("ExportDatabaseWithDBSync", ProcedureType.Function);
			AddProcedure("ExportDatabaseWithoutDeleted", ProcedureType.Function);
			AddProcedure("ExportDB", ProcedureType.Function);
			AddProcedure("ExtentedCopyRightForCurrentUser", ProcedureType.Function);

			AddProcedure("FinishAOWM", ProcedureType.Function);
			AddProcedure("FPXmlDBSchema", ProcedureType.Property);
			AddProcedure("FTIndexUpdater", ProcedureType.Function);

			AddProcedure("GetAllNumberRangeGenerators", ProcedureType.Function);
			AddProcedure("GetAllProjects", ProcedureType.Function);
			AddProcedure("GetAllUserGroups", ProcedureType.Function);
			AddProcedure("GetAllUsers", ProcedureType.Function);
			AddProcedure("GetBaseObjectCollection", ProcedureType.Function);
			AddProcedure("GetCachedTempCollection", ProcedureType.Function);
			AddProcedure("GetCallstack", ProcedureType.Function);
			AddProcedure("GetChangeLogger", ProcedureType.Function);
			AddProcedure("GetConsolidationUpdate", ProcedureType.Function);
			AddProcedure("GetCopyManager", ProcedureType.Function);
			AddProcedure("GetCTISession", ProcedureType.Function);
			AddProcedure("GetCurrentProject", ProcedureType.Function);
			AddProcedure("GetCurrentTimestamp", ProcedureType.Function);
			AddProcedure("GetCurrentUpdate", ProcedureType.Function);
			AddProcedure("GetCurrentUser", ProcedureType.Function);
			AddProcedure("GetD3BinaryString", ProcedureType.Function);
			AddProcedure("GetDateTimeFromUID", ProcedureType.Function);
			AddProcedure("GetDBDirectory", ProcedureType.Function);
			AddProcedure("GetDBInfo", ProcedureType.Function);
			AddProcedure("GetDBName", ProcedureType.Function);
			AddProcedure("GetDocumentByFullFileName", ProcedureType.Function);
			AddProcedure("GetDragOcx", ProcedureType.Function);
			AddProcedure("GetExistingUIDs", ProcedureType.Function);
			AddProcedure("GetExportManager", ProcedureType.Function);
			AddProcedure("GetFileAttribute", ProcedureType.Function);
			AddProcedure("GetFileProperties", ProcedureType.Function);
			AddProcedure("GetFPAllowedColumnTypes", ProcedureType.Function);
			AddProcedure("GetFPAllowedColumnTypesFor", ProcedureType.Function);
			AddProcedure("GetFPGroups", ProcedureType.Function);
			AddProcedure("GetFPsForGroup", ProcedureType.Function);
			AddProcedure("GetGeneralCollection", ProcedureType.Function);
			AddProcedure("GetMemoryUsage", ProcedureType.Function);
			AddProcedure("GetNumeric", ProcedureType.Function);
			AddProcedure("GetOldOwnerOfMovingObject", ProcedureType.Function);
			AddProcedure("GetOverlayParameter", ProcedureType.Function);
			AddProcedure("GetPerformanceValues", ProcedureType.Function);
			AddProcedure("GetPreLoadActive", ProcedureType.Function);
			AddProcedure("GetProjectionErrorText", ProcedureType.Function);
			AddProcedure("GetProjectionMode", ProcedureType.Function);
			AddProcedure("GetProjectionObject", ProcedureType.Function);
			AddProcedure("GetRelevantOverlayFileNameByFullFileName", ProcedureType.Function);
			AddProcedure("GetResources", ProcedureType.Function);
			AddProcedure("GetRootsOfTemplates", ProcedureType.Function);
			AddProcedure("GetScanManager", ProcedureType.Function);
			AddProcedure("GetSearchManager", ProcedureType.Function);
			AddProcedure("GetSourceObject", ProcedureType.Function);
			AddProcedure("GetStatusManager", ProcedureType.Function);
			AddProcedure("GetString", ProcedureType.Function);
			AddProcedure("GetTempCollection", ProcedureType.Function);
			AddProcedure("GetTimestampWatcherObject", ProcedureType.Function);
			AddProcedure("GetUsersByState", ProcedureType.Function);
			AddProcedure("GetUserValueForKey", ProcedureType.Function);
			AddProcedure("GetUseScriptFunctions", ProcedureType.Function);
			AddProcedure("GetValueWithoutGroupDelimiter", ProcedureType.Function);
			AddProcedure("GetWatchedRevisionOf", ProcedureType.Function);
			AddProcedure("GetWatchedSoftDeleteFlag", ProcedureType.Function);
			AddProcedure("GetWatchedTimestamp", ProcedureType.Function);
			AddProcedure("GetWorkingOverlayFullFileName", ProcedureType.Function);
			AddProcedure("GetXObjBinaryString", ProcedureType.Function);
			AddProcedure("Globals", ProcedureType.Function);
			AddProcedure("GroupRevisionFolders", ProcedureType.Function);

			AddProcedure("HashTableSize", ProcedureType.Function);
			AddProcedure("HideProgressBar", ProcedureType.Function);
			AddProcedure("HistoryRemark", ProcedureType.Property);

			AddProcedure("ImportFromDatabaseWithDBSync", ProcedureType.Function);
			AddProcedure("ImportWorkingProjectFromOtherDB", ProcedureType.Function);
			// Init is Function, so "x.init" followed by a space becomes "x.Init() ".
			AddProcedure("Init", ProcedureType.Function);
			AddProcedure("InitAOWM", ProcedureType.Function);
			AddProcedure("InitChangedObjects", ProcedureType.Function);
			AddProcedure("InitString", ProcedureType.Function);
			AddProcedure("InitWithFullConnectionString", ProcedureType.Function);
			AddProcedure("InvalidateCache", ProcedureType.Function);
			AddProcedure("IsAllSaved", ProcedureType.Function);
			AddProcedure("IsCvs3gActive", ProcedureType.Function);
			AddProcedure("IsFPDBObjectNameValid", ProcedureType.Function);
			AddProcedure("IsInitialized", ProcedureType.Function);
			AddProcedure("IsInsertReferenceEnabled", ProcedureType.Function);
			AddProcedure("IsMaxLoadedObjectsReached", ProcedureType.Function);
			AddProcedure("IsNumeric", ProcedureType.Function);
			AddProcedure("IsNumericForCurrentLanguage", ProcedureType.Function);
			AddProcedure("IsRomForCaActive", ProcedureType.Function);
			AddProcedure("IsSolidBaseDb", ProcedureType.Function);
			AddProcedure("IsTerminalServer", ProcedureType.Function);
			AddProcedure("IsUserInPoolOrSelectionOverlay", ProcedureType.Function);

			AddProcedure("LastErrorNumber", ProcedureType.Function);
			AddProcedure("LastErrorObject", ProcedureType.Function);
			AddProcedure("LastErrorText", ProcedureType.Function);
			AddProcedure("Lib", ProcedureType.Function);
			AddProcedure("LicenseRuntimeCheck", ProcedureType.Function);
			AddProcedure("LicenseServer", ProcedureType.Property);
			AddProcedure("LicenseToken", ProcedureType.Property);
			AddProcedure("LoadObject", ProcedureType.Function);
			AddProcedure("LoadObjectByType", ProcedureType.Function);
			AddProcedure("LockPermission", ProcedureType.Function);
			AddProcedure("LogoCad", ProcedureType.Property);

			AddProcedure("MaxLoadedObjects", ProcedureType.Property);
			AddProcedure("MemoryDump", ProcedureType.Function);
			AddProcedure("MessageBoxHandler", ProcedureType.Property);
			AddProcedure("ModuleLicense", ProcedureType.Function);
			AddProcedure("ModuleLicenseCheckedOut", ProcedureType.Function);

			AddProcedure("NetworkLogin", ProcedureType.Function);
			AddProcedure("NetworkLoginAccountDefined", ProcedureType.Function);
			AddProcedure("NewComosUID", ProcedureType.Function);

			AddProcedure("ObjectCount", ProcedureType.Function);
			AddProcedure("ObjectsWithoutProjection", ProcedureType.Function);

			AddProcedure("PackageLicense", ProcedureType.Function);
			AddProcedure("PopRunningScript", ProcedureType.Function);
			AddProcedure("POptions", ProcedureType.Function);
			AddProcedure("PushRunningScript", ProcedureType.Function);

			AddProcedure("ReferencedObjectCount", ProcedureType.Function);
			AddProcedure("ReferencedObjects", ProcedureType.Function);
			AddProcedure("ReferencedObjectsCollection", ProcedureType.Function);
			AddProcedure("ReferencedObjectsCount", ProcedureType.Function);
			AddProcedure("RefreshOwnCollections", ProcedureType.Function);
			AddProcedure("RefreshRights", ProcedureType.Function);
			AddProcedure("ReleaseAllObjects", ProcedureType.Function);
			AddProcedure("ReleaseChangedObjects", ProcedureType.Function);
			AddProcedure("ReleaseObjects", ProcedureType.Function);
			AddProcedure("ReleaseStaticCollections", ProcedureType.Function);
			AddProcedure("RemoveFromChangedObjects", ProcedureType.Function);
			AddProcedure("RemoveProcessInfo", ProcedureType.Function);
			AddProcedure("RemoveProjections", ProcedureType.Function);
			AddProcedure("RemoveSoftDeleted", ProcedureType.Function);
			AddProcedure("ResetComosType", ProcedureType.Function);
			AddProcedure("ResetUsers", ProcedureType.Function);
			AddProcedure("ResetUsersEx", ProcedureType.Function);
			AddProcedure("RevisionCheck", ProcedureType.Function);
			AddProcedure("RightObjects", ProcedureType.Property);
			AddProcedure("RootDir", ProcedureType.Property);
			AddProcedure("RunDatabaseMaintenance", ProcedureType.Function);

			AddProcedure("SaveAll", ProcedureType.Function);
			// Scan is Function; it is matched only when the whole gathered word is "scan", e.g.
			// "x.scandevices" maps to ScanDevices instead.
			AddProcedure("Scan", ProcedureType.Function);
			AddProcedure("ScriptErrorHandler", ProcedureType.Property);
			AddProcedure("SendCVSMessagesWithOldStyle", ProcedureType.Function);
			AddProcedure("SetCurrentProject", ProcedureType.Function);
			AddProcedure("SetCurrentUser", ProcedureType.Function);
			AddProcedure("SetCurrentUserWithAuthentication", ProcedureType.Function);
			AddProcedure("SetDragObjectWithOcx", ProcedureType.Function);
			AddProcedure("SetFileAttribute", ProcedureType.Function);
			AddProcedure("SetOracleMemoFieldLength", ProcedureType.Function);
			AddProcedure("SetProjection", ProcedureType.Function);
			AddProcedure("SetProjectionWithMode", ProcedureType.Function);
			AddProcedure("SetRunMode", ProcedureType.Function);
			AddProcedure("SetTrLangDB", ProcedureType.Function);
			AddProcedure("SetUseScriptFunctions", ProcedureType.Function);
			AddProcedure("SetUseValidationService", ProcedureType.Function);
			AddProcedure("SetWatchedTimestamp", ProcedureType.Function);
			AddProcedure("ShutdownXObjs", ProcedureType.Function);
			AddProcedure("SimpleCDeviceChange", ProcedureType.Property);
			AddProcedure("SingleReleaseStaticCollections", ProcedureType.Function);
			AddProcedure("Site", ProcedureType.Property);
			AddProcedure("SMSInfo", ProcedureType.Function);
			AddProcedure("SoftDeleteFilter", ProcedureType.Property);
			AddProcedure("SoftDeleteMode", ProcedureType.Property);
			AddProcedure("SpecEval", ProcedureType.Function);
			AddProcedure("StartErrorLog", ProcedureType.Function);
			AddProcedure("StartMode", ProcedureType.Property);
			AddProcedure("StartPreLoadMonitor", ProcedureType.Function);
			AddProcedure("StopErrorLog", ProcedureType.Function);
			AddProcedure("StopPreLoadMonitor", ProcedureType.Function);
			AddProcedure("StringCompare", ProcedureType.Function);
			AddProcedure("SwitchToCurrentDBVersion", ProcedureType.Function);
			AddProcedure("SystemRefCount", ProcedureType.Function);
			AddProcedure("SystemType", ProcedureType.Function);
			AddProcedure("SystemTypeName", ProcedureType.Function);

			AddProcedure("Terminate", ProcedureType.Function);
			AddProcedure("TimeBetween", ProcedureType.Function);
			AddProcedure("TimeZone", ProcedureType.Property);
			AddProcedure("ToggleRomForCa", ProcedureType.Function);
			AddProcedure("TotalTimeMode", ProcedureType.Property);
			AddProcedure("TransactionCount", ProcedureType.Function);
			AddProcedure("TransferProjectMode", ProcedureType.Property);

			AddProcedure("UndoAll", ProcedureType.Function);
			AddProcedure("UndoStates", ProcedureType.Function);
			AddProcedure("UnsavedObjectCount", ProcedureType.Function);
			AddProcedure("UnsavedObjects", ProcedureType.Function);
			AddProcedure("UpdateCache", ProcedureType.Function);
			AddProcedure("UpdateFullPath", ProcedureType.Function);
			AddProcedure("UseAliasForLabelFunctions", ProcedureType.Property);

			AddProcedure("Viewing", ProcedureType.Property);

			AddProcedure("WriteNetLoginCredentials", ProcedureType.Function);

			// XObj is registered again as Property, matching every earlier entry, so the table
			// does not change.
			AddProcedure("XObj", ProcedureType.Property);
			// Another run starts. ActualErrorObjectsCount is Function, so
			// "x.actualerrorobjectscount" at line end becomes "x.ActualErrorObjectsCount()".
			AddProcedure("ActualErrorObjectsCount", ProcedureType.Function);
			AddProcedure("AddNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("AddToErrorObjects", ProcedureType.Function);
			AddProcedure("AliasFullLabel", ProcedureType.Function);
			AddProcedure("AliasFullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasRelativLabel", ProcedureType.Function);
			AddProcedure("AliasRelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasSignedLabel", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("AllCDevices", ProcedureType.Function);
			AddProcedure("AllCDevicesWithScript", ProcedureType.Function);
			AddProcedure("AllDevices", ProcedureType.Function);
			AddProcedure("AllDocumentGroups", ProcedureType.Function);
			AddProcedure("AllDocuments", ProcedureType.Function);
			AddProcedure("AllDocumentsWithDocumentType", ProcedureType.Function);
			AddProcedure("AllLocations", ProcedureType.Function);
			AddProcedure("AllowWritingWhileSecurityLocked", ProcedureType.Function);
			AddProcedure("AllStandardTables", ProcedureType.Function);
			AddProcedure("AllUnits", ProcedureType.Function);
			AddProcedure("Assign", ProcedureType.Function);
			AddProcedure("AssignIgnoreReferences", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("Backup", ProcedureType.Function);

			AddProcedure("CalculateLinkedSpecifications", ProcedureType.Function);
			AddProcedure("CanCreateConsolidationLayer", ProcedureType.Function);
			AddProcedure("Cases", ProcedureType.Function);
			AddProcedure("CDevices", ProcedureType.Function);
			AddProcedure("CDeviceSystem", ProcedureType.Property);
			AddProcedure("Check", ProcedureType.Function);
			AddProcedure("CheckAll", ProcedureType.Function);
			AddProcedure("CheckAndCorrectObjects", ProcedureType.Function);
			AddProcedure("CheckAndWriteLogFile", ProcedureType.Function);
			AddProcedure("CheckDelete", ProcedureType.Function);
			AddProcedure("CheckDocumentDirectory", ProcedureType.Function);
			AddProcedure("CheckForPaste", ProcedureType.Function);
			AddProcedure("CheckLayer", ProcedureType.Function);
			AddProcedure("CheckLinkedSpecifications", ProcedureType.Function);
			AddProcedure("CheckMerge", ProcedureType.Function);
			AddProcedure("CheckObject", ProcedureType.Function);
			AddProcedure("CheckPreLoadSpecs", ProcedureType.Function);
			AddProcedure("CheckTemplateLayer", ProcedureType.Function);
			AddProcedure("CheckVirtualElements", ProcedureType.Function);
			AddProcedure("CleanCaseValues", ProcedureType.Function);
			// CObject is registered as Function here, replacing the Property entry. The
			// constructor runs this whole method before returning and a later line sets Property
			// again, so callers never see this intermediate state.
			AddProcedure("CObject", ProcedureType.Function);
			AddProcedure("CompressDatabaseAndDBDirectory", ProcedureType.Function);
			AddProcedure("CompressDatabaseAndDBDirectoryTimestamp", ProcedureType.Function);
			AddProcedure("ConnectedBaseWorkingOverlay", ProcedureType.Property);
			AddProcedure("ConnectorPrefix", ProcedureType.Property);
			AddProcedure("ConnectWithCDeviceSystem", ProcedureType.Function);
			AddProcedure("ConnectWithComosSystem", ProcedureType.Function);
			AddProcedure("ConnectWithUserSystem", ProcedureType.Function);
			AddProcedure("CopyAll", ProcedureType.Function);
			AddProcedure("CopyDataFromSystemProject", ProcedureType.Function);
			AddProcedure("CopyFromMode", ProcedureType.Function);
			AddProcedure("CopyInOtherProject", ProcedureType.Function);
			AddProcedure("CountStillCreatableVirtualElements", ProcedureType.Function);
			AddProcedure("CreateRightForUserOrGroup", ProcedureType.Function);
			AddProcedure("CrossProjectCopy", ProcedureType.Function);
			AddProcedure("CS", ProcedureType.Function);
			AddProcedure("CSpecificationSets", ProcedureType.Function);
			AddProcedure("CurrentCharSet", ProcedureType.Function);
			AddProcedure("CurrentLanguage", ProcedureType.Property);
			AddProcedure("CurrentObjectRevision", ProcedureType.Property);
			AddProcedure("CurrentPhysUnitGroupSystem", ProcedureType.Property);
			AddProcedure("CurrentWorkingOverlay", ProcedureType.Property);
			AddProcedure("DataPoolOverlay", ProcedureType.Property);
			AddProcedure("DBCopy", ProcedureType.Function);
			AddProcedure("DBCopyWithoutRevisions", ProcedureType.Function);
			AddProcedure("DBDelete", ProcedureType.Function);
			AddProcedure("DBStatus", ProcedureType.Function);
			AddProcedure("DBStatusErrorText", ProcedureType.Function);
			AddProcedure("DeleteAll", ProcedureType.Function);
			AddProcedure("DeleteErrorObjects", ProcedureType.Function);
			AddProcedure("Description", ProcedureType.Property);
			// Description2 and Description3 are separate Property keys from Description, because
			// the trailing digit is gathered into the same word.
			AddProcedure("Description2", ProcedureType.Property);
			AddProcedure("Description3", ProcedureType.Property);
			AddProcedure("DevicePrefix", ProcedureType.Property);
			AddProcedure("Devices", ProcedureType.Function);
			AddProcedure("DisconnectFromCDeviceSystem", ProcedureType.Function);
			AddProcedure("DisConnectFromUserSystem", ProcedureType.Function);
			AddProcedure("DisConnectStatus", ProcedureType.Function);
			AddProcedure("Dispatch", ProcedureType.Function);
			AddProcedure("DocumentPrefix", ProcedureType.Property);
			AddProcedure("Documents", ProcedureType.Function);
			AddProcedure("DocumentTypes", ProcedureType.Function);

			AddProcedure("EnObs", ProcedureType.Function);
			AddProcedure("ErrorObjectsCount", ProcedureType.Function);
			AddProcedure("ErrorObjectsDescription", ProcedureType.Function);
			AddProcedure("ErrorObjectsErrorCode", ProcedureType.Function);
			AddProcedure("ErrorObjectsItem", ProcedureType.Function);
			AddProcedure("ErrorObjectsMode", ProcedureType.Function);
			AddProcedure("ErrorObjectsRemove", ProcedureType.Function);
			AddProcedure("ExportOverlay", ProcedureType.Function);

			AddProcedure("ForcedRelease", ProcedureType.Property);
			AddProcedure("FullLabel", ProcedureType.Function);
			AddProcedure("FullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("FullName", ProcedureType.Function);

			AddProcedure("GeneralRS", ProcedureType.Function);
			AddProcedure("GetAllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("GetBackPointerRightsWithReference", ProcedureType.Function);
			AddProcedure("GetCDeviceBySystemFullname", ProcedureType.Function);
			AddProcedure("GetCDeviceSeparator", ProcedureType.Function);
			AddProcedure("GetConsolidationShadowObject", ProcedureType.Function);
			AddProcedure("GetCSpecificationSetSeparator", ProcedureType.Function);
			AddProcedure("GetCurrentCase", ProcedureType.Function);
			AddProcedure("GetDBCurrentLanguage", ProcedureType.Function);
			AddProcedure("GetDeleteFlag", ProcedureType.Function);
			AddProcedure("GetDeltaOverlayId", ProcedureType.Function);
			AddProcedure("GetDocumentDirectory", ProcedureType.Function);
			AddProcedure("GetFunctionRights", ProcedureType.Function);
			AddProcedure("GetHashCode", ProcedureType.Function);
			AddProcedure("GetHierarchyObjectByName", ProcedureType.Function);
			AddProcedure("GetImportUID", ProcedureType.Function);
			AddProcedure("GetInternationalDescription", ProcedureType.Function);
			AddProcedure("GetInternationalDescription2", ProcedureType.Function);
			AddProcedure("GetInternationalDescription3", ProcedureType.Function);
			AddProcedure("GetInternationalLabel", ProcedureType.Function);
			AddProcedure("GetMRAOverlayId", ProcedureType.Function);
			AddProcedure("GetNextTextFromNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("GetNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("GetNumberRangeGeneratorAssignmentCount", ProcedureType.Function);
			AddProcedure("GetObjectByPathFullName", ProcedureType.Function);
			AddProcedure("GetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("GetObjectRights", ProcedureType.Function);
			AddProcedure("GetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("GetParametersFromCDeviceSystem", ProcedureType.Function);
			AddProcedure("GetRightsForUser", ProcedureType.Function);
			AddProcedure("GetSavedAndDeleted", ProcedureType.Function);
			AddProcedure("GetScriptEngine", ProcedureType.Function);
			AddProcedure("GetShadowCollection", ProcedureType.Function);
			AddProcedure("GetShadowCollectionFromOverlay", ProcedureType.Function);
			AddProcedure("GetShadowObject", ProcedureType.Function);
			AddProcedure("GetSoftDeleteFlag", ProcedureType.Function);
			AddProcedure("GetStatusBase", ProcedureType.Function);
			AddProcedure("GetSystemStatus", ProcedureType.Function);
			AddProcedure("GetUCLOverlayId", ProcedureType.Function);
			AddProcedure("GetUserRights", ProcedureType.Function);
			AddProcedure("GetWorkingOverlay", ProcedureType.Function);
			AddProcedure("GlobalTestForCurrentOverlay", ProcedureType.Function);

			AddProcedure("HexAddress", ProcedureType.Function);
			AddProcedure("Historys", ProcedureType.Function);

			AddProcedure("ImportOverlay", ProcedureType.Function);
			AddProcedure("InfoText", ProcedureType.Function);
			AddProcedure("InheritCheckIn", ProcedureType.Function);
			AddProcedure("InheritMode", ProcedureType.Property);
			AddProcedure("InheritParent", ProcedureType.Function);
			AddProcedure("InheritStatus", ProcedureType.Function);
			AddProcedure("Invalid", ProcedureType.Property);
			AddProcedure("IsAdminLocked", ProcedureType.Function);
			AddProcedure("IsAlias", ProcedureType.Function);
			AddProcedure("IsChanged", ProcedureType.Function);
			AddProcedure("IsChangedAll", ProcedureType.Function);
			AddProcedure("IsCopyProtected", ProcedureType.Property);
			AddProcedure("IsExpandable", ProcedureType.Function);
			AddProcedure("IsFolder", ProcedureType.Property);
			AddProcedure("IsIDBProject", ProcedureType.Function);
			AddProcedure("IsInheritCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsInTemplateTree", ProcedureType.Function);
			AddProcedure("IsLocked", ProcedureType.Function);
			AddProcedure("IsOverlayCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsOwnAdminLocked", ProcedureType.Function);
			AddProcedure("IsOwnExpandable", ProcedureType.Function);
			AddProcedure("IsOwnSysLocked", ProcedureType.Function);
			AddProcedure("IsOwnSystemRelevant", ProcedureType.Function);
			AddProcedure("IsQueryStatusActive", ProcedureType.Function);
			AddProcedure("IsSameCheckedInObject", ProcedureType.Function);
			AddProcedure("IsSaved", ProcedureType.Function);
			AddProcedure("IsShadowObject", ProcedureType.Function);
			AddProcedure("IsSuccessorOf", ProcedureType.Function);
			AddProcedure("IsSysLocked", ProcedureType.Function);
			AddProcedure("IsSystemRelevant", ProcedureType.Function);
			AddProcedure("IsVirtual", ProcedureType.Function);
			AddProcedure("IsXObjLoaded", ProcedureType.Function);

			AddProcedure("Label", ProcedureType.Property);
			AddProcedure("Languages", ProcedureType.Function);
			AddProcedure("LoadAll", ProcedureType.Function);
			AddProcedure("LoadObjectsInBoundingBox", ProcedureType.Function);
			AddProcedure("LocationPrefix", ProcedureType.Property);
			AddProcedure("Locations", ProcedureType.Function);
			AddProcedure("LoggedDeleteAll", ProcedureType.Function);

			AddProcedure("MatchScan", ProcedureType.Function);
			AddProcedure("Merge", ProcedureType.Function);

			AddProcedure("Name", ProcedureType.Property);

			AddProcedure("ObjectCanBeCopiedOrMovedToNewOwnerWithNRG", ProcedureType.Function);
			AddProcedure("ObjectHistoryEntries", ProcedureType.Function);
			AddProcedure("ObjectRevisions", ProcedureType.Function);
			AddProcedure("OverlayAdministrationRights", ProcedureType.Function);
			AddProcedure("OverlayCheckIn", ProcedureType.Function);
			AddProcedure("OwnDocumentTypes", ProcedureType.Function);
			AddProcedure("owner", ProcedureType.Function);
			AddProcedure("OwnerByClass", ProcedureType.Function);
			AddProcedure("OwnerByClassificationKey", ProcedureType.Function);
			AddProcedure("OwnerCollection", ProcedureType.Function);
			AddProcedure("OwnParameters", ProcedureType.Function);
			AddProcedure("OwnPhysUnitGroups", ProcedureType.Function);
			AddProcedure("OwnSpecifications", ProcedureType.Function);
			AddProcedure("OwnStandardTables", ProcedureType.Function);
			AddProcedure("OwnXMLString", ProcedureType.Property);
			AddProcedure("OwnXObjExist", ProcedureType.Function);

			AddProcedure("Parameters", ProcedureType.Function);
			AddProcedure("Params", ProcedureType.Function);
			AddProcedure("Paste", ProcedureType.Function);
			AddProcedure("Paste2", ProcedureType.Function);
			AddProcedure("PathFullName", ProcedureType.Function);
			AddProcedure("PhysDir", ProcedureType.Property);
			AddProcedure("PhysUnitGroups", ProcedureType.Function);
			AddProcedure("PickLists", ProcedureType.Function);
			AddProcedure("PositionPrefix", ProcedureType.Property);
			AddProcedure("PreLoadSpecs", ProcedureType.Function);
			AddProcedure("PrimaryLanguage", ProcedureType.Property);
			AddProcedure("Project", ProcedureType.Function);
			AddProcedure("ProjectSpecifications", ProcedureType.Function);

			AddProcedure("RecalculateHierarchyInformation", ProcedureType.Function);
			AddProcedure("RecalculateWorkingLayerHierarchy", ProcedureType.Function);
			AddProcedure("RefreshLabelSigns", ProcedureType.Function);
			AddProcedure("RefreshQueryStatus", ProcedureType.Function);
			AddProcedure("RelativLabel", ProcedureType.Function);
			AddProcedure("RelativLabel2", ProcedureType.Function);
			AddProcedure("RelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("ReleaseObjectsFromOtherProjects", ProcedureType.Function);
			AddProcedure("RelevantLanguages", ProcedureType.Function);
			AddProcedure("RemoveFromWorkingOverlay", ProcedureType.Function);
			AddProcedure("RemoveNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("Restore", ProcedureType.Function);
			AddProcedure("RestoreFromHigherWorkingOverlay", ProcedureType.Function);
			AddProcedure("Rights", ProcedureType.Function);
			AddProcedure("RS", ProcedureType.Function);

			AddProcedure("Save", ProcedureType.Function);
			AddProcedure("SaveAll", ProcedureType.Function);
			AddProcedure("SaveErrorObjects", ProcedureType.Function);
			AddProcedure("SavePickList", ProcedureType.Function);
			AddProcedure("ScanDevices", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObject", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObjectX", ProcedureType.Function);
			AddProcedure("ScanDevicesWithDeleted", ProcedureType.Function);
			AddProcedure("ScanDevicesX", ProcedureType.Function);
			AddProcedure("ScanDocuments", ProcedureType.Function);
			AddProcedure("ScanObjects", ProcedureType.Function);
			AddProcedure("ScanObjectsByClass", ProcedureType.Function);
			AddProcedure("ScriptEngine", ProcedureType.Function);
			AddProcedure("SetAdminLocked", ProcedureType.Function);
			AddProcedure("SetChanged", ProcedureType.Function);
			AddProcedure("SetCurrentCase", ProcedureType.Function);
			AddProcedure("SetCurrentLanguageForSession", ProcedureType.Function);
			AddProcedure("SetExpandable", ProcedureType.Function);
			AddProcedure("SetImportUID", ProcedureType.Function);
			AddProcedure("SetInternationalDescription", ProcedureType.Function);
			AddProcedure("SetInternationalDescription2", ProcedureType.Function);
			AddProcedure("SetInternationalDescription3", ProcedureType.Function);
			AddProcedure("SetInternationalLabel", ProcedureType.Function);
			AddProcedure("SetInvisibleOnMerge", ProcedureType.Function);
			AddProcedure("SetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("SetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("SetProjectForMixedCollections", ProcedureType.Function);
			AddProcedure("SetSysLocked", ProcedureType.Function);
			AddProcedure("SetSystemRelevant", ProcedureType.Function);
			AddProcedure("ShutDownXObj", ProcedureType.Function);
			AddProcedure("SignedLabel", ProcedureType.Function);
			AddProcedure("SingleCheckDelete", ProcedureType.Function);
			AddProcedure("spec", ProcedureType.Function);
			AddProcedure("Specifications", ProcedureType.Function);
			AddProcedure("SpecificationSets", ProcedureType.Function);
			AddProcedure("Specs", ProcedureType.Function);
			AddProcedure("StandardTables", ProcedureType.Function);
			AddProcedure("SwitchCDeviceSystemProject", ProcedureType.Function);
			AddProcedure("SystemFullName", ProcedureType.Function);
			AddProcedure("SystemRefCount", ProcedureType.Function);
			AddProcedure("SystemRO", ProcedureType.Function);
			AddProcedure("SystemTemporary", ProcedureType.Function);
			AddProcedure("SystemType", ProcedureType.Function);
			AddProcedure("SystemTypeName", ProcedureType.Function);
			AddProcedure("SystemUID", ProcedureType.Function);

			AddProcedure("TextIsProvidedByNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("ThisObj", ProcedureType.Function);
			AddProcedure("Type", ProcedureType.Property);

			AddProcedure("Undo", ProcedureType.Function);
			AddProcedure("UndoAll", ProcedureType.Function);
			AddProcedure("UndoDelete", ProcedureType.Function);
			AddProcedure("UndoSoftDelete", ProcedureType.Function);
			AddProcedure("UnitPrefix", ProcedureType.Property);
			AddProcedure("Units", ProcedureType.Function);
			AddProcedure("UseLanguages", ProcedureType.Property);
			AddProcedure("UserSystem", ProcedureType.Property);

			AddProcedure("WorkflowObserved", ProcedureType.Property);
			AddProcedure("WorkingOverlays", ProcedureType.Function);
			AddProcedure("Workset", ProcedureType.Function);

			AddProcedure("XMLGet", ProcedureType.Function);
			AddProcedure("XMLSet", ProcedureType.Function);
			AddProcedure("XMLString", ProcedureType.Property);
			AddProcedure("XObj", ProcedureType.Property);
			AddProcedure("XObjEquals", ProcedureType.Function);
			AddProcedure("XObjExist", ProcedureType.Function);

			// Another run starts here; repeated names such as AddNumberRangeGeneratorAssignment
			// keep the spelling and Function type they already had.
			AddProcedure("AddNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("AddToErrorObjects", ProcedureType.Function);
			AddProcedure("AliasFullLabel", ProcedureType.Function);
			AddProcedure("AliasFullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasRelativLabel", ProcedureType.Function);
			AddProcedure("AliasRelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("AliasSignedLabel", ProcedureType.Function);
			AddProcedure("AllBackPointerDocuments", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("AllBackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("AllowWritingWhileSecurityLocked", ProcedureType.Function);
			AddProcedure("Assign", ProcedureType.Function);
			AddProcedure("AssignIgnoreReferences", ProcedureType.Function);

			AddProcedure("BackPointerCLinks", ProcedureType.Function);
			AddProcedure("BackPointerDocObjs", ProcedureType.Function);
			AddProcedure("BackPointerDocuments", ProcedureType.Function);
			AddProcedure("BackPointerDocumentsWithOrgDocument", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("BackPointerSpecificationsWithLinkObjectAndName", ProcedureType.Function);
			AddProcedure("Backup", ProcedureType.Function);

			AddProcedure("CalculateDirectory", ProcedureType.Function);
			AddProcedure("CalculateDirectoryAndMoveFile", ProcedureType.Function);
			AddProcedure("CalculateLinkedSpecifications", ProcedureType.Function);
			// Case is Property, so "x.case" becomes "x.Case" with no brackets added.
			AddProcedure("Case", ProcedureType.Property);
			AddProcedure("CDocument", ProcedureType.Property);
			AddProcedure("CDocumentConnectString", ProcedureType.Function);
			AddProcedure("Check", ProcedureType.Function);
			AddProcedure("CheckAll", ProcedureType.Function);
			AddProcedure("CheckAndCorrectObjects", ProcedureType.Function);
			AddProcedure("CheckDelete", ProcedureType.Function);
			AddProcedure("CheckForPaste", ProcedureType.Function);
			AddProcedure("CheckLayer", ProcedureType.Function);
			AddProcedure("CheckLinkedSpecifications", ProcedureType.Function);
			AddProcedure("CheckMerge", ProcedureType.Function);
			AddProcedure("CheckObject", ProcedureType.Function);
			AddProcedure("CheckTemplateLayer", ProcedureType.Function);
			AddProcedure("CheckVirtualElements", ProcedureType.Function);
			AddProcedure("ClassificationExists", ProcedureType.Function);
			AddProcedure("ClearDrawingInUse", ProcedureType.Function);
			AddProcedure("CLinks", ProcedureType.Function);
			// This is the last CObject registration, so the final entry is Property: "x.cobject"
			// at line end becomes "x.CObject", not "x.CObject()".
			AddProcedure("CObject", ProcedureType.Property);
			AddProcedure("CObjectConnectString", ProcedureType.Function);
			AddProcedure("CopyAll", ProcedureType.Function);
			AddProcedure("CopyFromMode", ProcedureType.Function);
			AddProcedure("CopyInOtherProject", ProcedureType.Function);
			AddProcedure("CountStillCreatableVirtualElements", ProcedureType.Function);
			AddProcedure("CreateRevision", ProcedureType.Function);
			AddProcedure("CrossProjectCopy", ProcedureType.Function);
			AddProcedure("CS", ProcedureType.Function);

			AddProcedure("DeleteAll", ProcedureType.Function);
			AddProcedure("DeleteErrorObjects", ProcedureType.Function);
			AddProcedure("Description", ProcedureType.Property);
			AddProcedure("Description2", ProcedureType.Property);
			AddProcedure("Description3", ProcedureType.Property);
			AddProcedure("Devices", ProcedureType.Function);
			AddProcedure("Dispatch", ProcedureType.Function);
			AddProcedure("DocObjs", ProcedureType.Function);
			AddProcedure("Documents", ProcedureType.Function);
			AddProcedure("DocumentType", ProcedureType.Property);
			AddProcedure("DocumentTypeConnectString", ProcedureType.Function);

			AddProcedure("EnObs", ProcedureType.Function);
			AddProcedure("ErrorFlags", ProcedureType.Property);

			AddProcedure("Filename", ProcedureType.Property);
			AddProcedure("FileNameWithoutDirectories", ProcedureType.Function);
			AddProcedure("FirstPage", ProcedureType.Property);
			AddProcedure("ForcedRelease", ProcedureType.Property);
			AddProcedure("FullFileName", ProcedureType.Function);
			AddProcedure("FullLabel", ProcedureType.Function);
			AddProcedure("FullLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("FullName", ProcedureType.Function);

			AddProcedure("GeneralObject", ProcedureType.Function);
			AddProcedure("GeneralRS", ProcedureType.Function);
			AddProcedure("GetAllBackPointerSpecificationsWithLinkObject", ProcedureType.Function);
			AddProcedure("GetBackPointerDocObjs", ProcedureType.Function);
			AddProcedure("GetBackPointerRightsWithReference", ProcedureType.Function);
			AddProcedure("GetClassification", ProcedureType.Function);
			AddProcedure("GetDeleteFlag", ProcedureType.Function);
			AddProcedure("GetFileExistsInOverlay", ProcedureType.Function);
			AddProcedure("GetFileExistsInOverlayEx", ProcedureType.Function);
			AddProcedure("GetFreeProperty", ProcedureType.Function);
			AddProcedure("GetHashCode", ProcedureType.Function);
			AddProcedure("GetInternationalDescription", ProcedureType.Function);
			AddProcedure("GetInternationalDescription2", ProcedureType.Function);
			AddProcedure("GetInternationalDescription3", ProcedureType.Function);
			AddProcedure("GetInternationalLabel", ProcedureType.Function);
			AddProcedure("GetNextTextFromNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("GetNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("GetNumberRangeGeneratorAssignmentCount", ProcedureType.Function);
			AddProcedure("GetObjectByPathFullName", ProcedureType.Function);
			AddProcedure("GetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("GetObjectRights", ProcedureType.Function);
			AddProcedure("GetOwnClassification", ProcedureType.Function);
			AddProcedure("GetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("GetSavedAndDeleted", ProcedureType.Function);
			AddProcedure("GetScriptEngine", ProcedureType.Function);
			AddProcedure("GetShadowCollection", ProcedureType.Function);
			AddProcedure("GetShadowCollectionFromOverlay", ProcedureType.Function);
			AddProcedure("GetSoftDeleteFlag", ProcedureType.Function);
			AddProcedure("GetStatusBase", ProcedureType.Function);
			AddProcedure("GetSystemStatus", ProcedureType.Function);
			AddProcedure("GetUserRights", ProcedureType.Function);
			AddProcedure("GetXData", ProcedureType.Function);
			AddProcedure("GLocation", ProcedureType.Function);
			AddProcedure("GPosition", ProcedureType.Function);
			AddProcedure("GUnit", ProcedureType.Function);

			AddProcedure("HexAddress", ProcedureType.Function);
			AddProcedure("Historys", ProcedureType.Function);

			AddProcedure("InfoText", ProcedureType.Function);
			AddProcedure("InheritCheckIn", ProcedureType.Function);
			AddProcedure("InheritMode", ProcedureType.Property);
			AddProcedure("InheritParent", ProcedureType.Function);
			AddProcedure("InheritStatus", ProcedureType.Function);
			AddProcedure("Invalid", ProcedureType.Property);
			AddProcedure("IsAdminLocked", ProcedureType.Function);
			AddProcedure("IsAlias", ProcedureType.Function);
			AddProcedure("IsChanged", ProcedureType.Function);
			AddProcedure("IsChangedAll", ProcedureType.Function);
			AddProcedure("IsCheckedOutInOtherOverlay", ProcedureType.Function);
			AddProcedure("IsDdmContainer", ProcedureType.Function);
			AddProcedure("IsDdmDocument", ProcedureType.Function);
			AddProcedure("IsDdmPackage", ProcedureType.Function);
			AddProcedure("IsDdmVersion", ProcedureType.Function);
			AddProcedure("IsExpandable", ProcedureType.Function);
			AddProcedure("IsFolder", ProcedureType.Property);
			AddProcedure("IsInCDeviceTree", ProcedureType.Function);
			AddProcedure("IsInDocumentGroupTree", ProcedureType.Function);
			AddProcedure("IsInheritCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsInLocationTree", ProcedureType.Function);
			AddProcedure("IsInTemplateTree", ProcedureType.Function);
			AddProcedure("IsInUnitTree", ProcedureType.Function);
			AddProcedure("IsLocationValid", ProcedureType.Function);
			AddProcedure("IsLocked", ProcedureType.Function);
			AddProcedure("IsMasterDocument", ProcedureType.Function);
			AddProcedure("IsNameSystemReference", ProcedureType.Function);
			AddProcedure("IsNewVersionAllowed", ProcedureType.Function);
			AddProcedure("IsOverlayCheckInEnabled", ProcedureType.Function);
			AddProcedure("IsOwnAdminLocked", ProcedureType.Function);
			AddProcedure("IsOwnExpandable", ProcedureType.Function);
			AddProcedure("IsOwnSysLocked", ProcedureType.Function);
			AddProcedure("IsOwnSystemRelevant", ProcedureType.Function);
			AddProcedure("IsProjectReference", ProcedureType.Function);
			AddProcedure("IsSameCheckedInObject", ProcedureType.Function);
			AddProcedure("IsSaved", ProcedureType.Function);
			AddProcedure("IsShadowObject", ProcedureType.Function);
			AddProcedure("IsSuccessorOf", ProcedureType.Function);
			AddProcedure("IsSysLocked", ProcedureType.Function);
			AddProcedure("IsSystemRelevant", ProcedureType.Function);
			AddProcedure("IsUnitValid", ProcedureType.Function);
			AddProcedure("IsVirtual", ProcedureType.Function);
			AddProcedure("IsXObjLoaded", ProcedureType.Function);

			AddProcedure("Label", ProcedureType.Property);
			AddProcedure("LastCreatedRevision", ProcedureType.Function);
			AddProcedure("LastReleasedRevision", ProcedureType.Function);
			AddProcedure("Layers", ProcedureType.Property);
			AddProcedure("LoadAll", ProcedureType.Function);
			AddProcedure("Location", ProcedureType.Property);
			AddProcedure("Lock", ProcedureType.Property);
			AddProcedure("LoggedDeleteAll", ProcedureType.Function);

			AddProcedure("MatchScan", ProcedureType.Function);
			AddProcedure("MatchScanDocuments", ProcedureType.Function);
			AddProcedure("Merge", ProcedureType.Function);
			// Mode is Property, so "x.mode = 1" becomes "x.Mode = 1".
			AddProcedure("Mode", ProcedureType.Property);

			AddProcedure("Name", ProcedureType.Property);
			AddProcedure("NameSystemReference", ProcedureType.Function);
			AddProcedure("NestedName", ProcedureType.Function);
			AddProcedure("NextLabel", ProcedureType.Function);
			AddProcedure("NextName", ProcedureType.Function);

			AddProcedure("ObjectCanBeCopiedOrMovedToNewOwnerWithNRG", ProcedureType.Function);
			AddProcedure("ObjectHistoryEntries", ProcedureType.Function);
			AddProcedure("OpenRevision", ProcedureType.Function);
			AddProcedure("OrgDocument", ProcedureType.Property);
			AddProcedure("OverlayCheckIn", ProcedureType.Function);
			AddProcedure("owner", ProcedureType.Function);
			AddProcedure("OwnerByClass", ProcedureType.Function);
			AddProcedure("OwnerByClassificationKey", ProcedureType.Function);
			AddProcedure("OwnerCollection", ProcedureType.Function);
			AddProcedure("OwnLabel", ProcedureType.Property);
			AddProcedure("OwnSpecifications", ProcedureType.Function);
			AddProcedure("OwnXMLString", ProcedureType.Property);
			AddProcedure("OwnXObjExist", ProcedureType.Function);

			AddProcedure("PageCount", ProcedureType.Property);
			AddProcedure("Paste", ProcedureType.Function);
			AddProcedure("Paste2", ProcedureType.Function);
			AddProcedure("PathFullName", ProcedureType.Function);
			AddProcedure("PreLoadDevices", ProcedureType.Function);
			AddProcedure("Project", ProcedureType.Function);
			AddProcedure("ProjectReference", ProcedureType.Function);

			AddProcedure("RealCDocument", ProcedureType.Property);
			AddProcedure("RecalculateHierarchyInformation", ProcedureType.Function);
			AddProcedure("RelativLabel", ProcedureType.Function);
			AddProcedure("RelativLabel2", ProcedureType.Function);
			AddProcedure("RelativLabelWithoutFolder", ProcedureType.Function);
			AddProcedure("RemoveFreeProperty", ProcedureType.Function);
			AddProcedure("RemoveFromWorkingOverlay", ProcedureType.Function);
			AddProcedure("RemoveNumberRangeGeneratorAssignment", ProcedureType.Function);
			AddProcedure("RemoveRevisionFromAllOverlays", ProcedureType.Function);
			// Report is Function and ReportObject is Property, so "x.report" at line end becomes
			// "x.Report()" while "x.reportobject" becomes "x.ReportObject".
			AddProcedure("Report", ProcedureType.Function);
			AddProcedure("ReportObject", ProcedureType.Property);
			AddProcedure("ResetFileExistsInOverlay", ProcedureType.Function);
			AddProcedure("Restore", ProcedureType.Function);
			AddProcedure("RestoreFromHigherWorkingOverlay", ProcedureType.Function);
			AddProcedure("RevisionCDevice", ProcedureType.Function);
			AddProcedure("RevisionOf", ProcedureType.Function);
			AddProcedure("Revisions", ProcedureType.Function);
			AddProcedure("RS", ProcedureType.Function);

			AddProcedure("Save", ProcedureType.Function);
			AddProcedure("SaveAll", ProcedureType.Function);
			AddProcedure("ScanDevices", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObject", ProcedureType.Function);
			AddProcedure("ScanDevicesWithCObjectX", ProcedureType.Function);
			AddProcedure("ScanDevicesWithDeleted", ProcedureType.Function);
			AddProcedure("ScanDevicesX", ProcedureType.Function);
			AddProcedure("ScanDocuments", ProcedureType.Function);
			AddProcedure("ScanObjects", ProcedureType.Function);
			AddProcedure("ScanObjectsByClass", ProcedureType.Function);
			AddProcedure("ScriptEngine", ProcedureType.Function);
			AddProcedure("SetAdminLocked", ProcedureType.Function);
			AddProcedure("SetChanged", ProcedureType.Function);
			AddProcedure("SetClassification", ProcedureType.Function);
			AddProcedure("SetDrawingInUse", ProcedureType.Function);
			AddProcedure("SetExpandable", ProcedureType.Function);
			AddProcedure("SetFileExistsInOverlay", ProcedureType.Function);
			AddProcedure("SetFreeProperty", ProcedureType.Function);
			AddProcedure("SetInternationalDescription", ProcedureType.Function);
			AddProcedure("SetInternationalDescription2", ProcedureType.Function);
			AddProcedure("SetInternationalDescription3", ProcedureType.Function);
			AddProcedure("SetInternationalLabel", ProcedureType.Function);
			AddProcedure("SetInvisibleOnMerge", ProcedureType.Function);
			AddProcedure("SetObjectOverlayBehaviour", ProcedureType.Function);
			AddProcedure("SetOwnClassification", ProcedureType.Function);
			AddProcedure("SetOwnInternationalDescription", ProcedureType.Function);
			AddProcedure("SetSymbolType", ProcedureType.Function);
			AddProcedure("SetSysLocked", ProcedureType.Function);
			AddProcedure("SetSystemRelevant", ProcedureType.Function);
			AddProcedure("SetXData", ProcedureType.Function);
			AddProcedure("ShutDownIReport", ProcedureType.Function);
			AddProcedure("ShutDownXObj", ProcedureType.Function);
			AddProcedure("SignedLabel", ProcedureType.Function);
			AddProcedure("SingleCheckDelete", ProcedureType.Function);
			AddProcedure("spec", ProcedureType.Function);
			AddProcedure("Specifications", ProcedureType.Function);
			AddProcedure("SpecificationSets", ProcedureType.Function);
			AddProcedure("Specs", ProcedureType.Function);
			AddProcedure("SymbolType", ProcedureType.Function);
			AddProcedure("SystemFullName", ProcedureType.Function);
			AddProcedure("SystemLock", ProcedureType.Property);
			AddProcedure("SystemRefCount", ProcedureType.Function);
			AddProcedure("SystemRO", ProcedureType.Function);
			AddProcedure("SystemTemporary", ProcedureType.Function);
			AddProcedure("SystemType", ProcedureType.Function);
			AddProcedure("SystemTypeName", ProcedureType.Function);
			AddProcedure("SystemUID", ProcedureType.Function);

			AddProcedure("TextIsProvidedByNumberRangeGenerator", ProcedureType.Function);
			AddProcedure("ThisObj", ProcedureType.Function);
			AddProcedure("Type", ProcedureType.Property);

			AddProcedure("ULFullName", ProcedureType.Function);
			AddProcedure("Undo", ProcedureType.Function);
			AddProcedure("UndoAll", ProcedureType.Function);
			AddProcedure("UndoDelete", ProcedureType.Function);
			AddProcedure("UndoSoftDelete", ProcedureType.Function);
			AddProcedure("Unit", ProcedureType.Property);
			AddProcedure("UseTimeStamp", ProcedureType.Function);

			AddProcedure("WorkflowObserved", ProcedureType.Property);
			AddProcedure("Workset", ProcedureType.Function);

			AddProcedure("XDataType", ProcedureType.Property);
			AddProcedure("XMLGet", ProcedureType.Function);
			AddProcedure("XMLSet", ProcedureType.Function);
			AddProcedure("XMLString", ProcedureType.Property);
			AddProcedure("XObj", ProcedureType.Property);
			AddProcedure("XObjEquals", ProcedureType.Function);
			AddProcedure("XObjExist", ProcedureType.Function);
			// A short final run. Start and Stop below are Function entries, so "x.start" at line
			// end becomes "x.Start()".
			AddProcedure("Aborted", ProcedureType.Function);
			AddProcedure("AppendSearchCondition", ProcedureType.Function);
			AddProcedure("FollowLifeCycleLinks", ProcedureType.Property);
			AddProcedure("FollowUnitPointers", ProcedureType.Property);
			AddProcedure("GetFPAllowedComparisonOps", ProcedureType.Function);
			AddProcedure("GetSearchCondition", ProcedureType.Function);
			AddProcedure("IsSearchCaseSensitive", ProcedureType.Property);
			AddProcedure("IsUserAbortAllowed", ProcedureType.Property);
			AddProcedure("RetrieveData", ProcedureType.Function);
			AddProcedure("RootObjects", ProcedureType.Property);
			AddProcedure("SearchConditions", ProcedureType.Property);
			AddProcedure("Start", ProcedureType.Function);
			AddProcedure("Stop", ProcedureType.Function);
			// This last line registers SystemType as Property after several Function entries, so
			// the final entry is Property: a trailing "x.systemtype" becomes "x.SystemType" with
			// no "()".
			AddProcedure("SystemType", ProcedureType.Property);
		}




		/// <summary>
		/// Writes by indexer rather than Add, so a name whose lowercase form is already present
		/// replaces the old entry instead of throwing. The name is kept in its original case for
		/// output. Callers can add names or change a built-in type after construction, e.g.
		/// AddProcedure("Name", ProcedureType.Function) makes a trailing "x.name" come out as
		/// "x.Name()". A null name throws at ToLower before anything is stored.
		/// </summary>
		public void AddProcedure(string name, ProcedureType type, bool hasargs = false) {

			// The key must be lowered the same way as in TransformSymbol; a key stored in another
			// case would never be found by a lookup.
			procedures[name.ToLower()] = new Procedure(name, type);
		}

		/// <summary>
		/// Returns the rewritten line. Text inside double quotes and every character that is not
		/// part of an identifier are copied unchanged and in order, and each identifier is
		/// rewritten when the character after it, or the end of the line, closes it. A null line
		/// throws at line.Length after both builders have been cleared.
		/// </summary>
		public string ProcessStatement(string line) {

			// True between an opening quote and its closing quote. While it is set, nothing is
			// buffered or transformed and every character goes to the output as it is.
			bool isString = false;
			// Set by '.', so the next identifier is treated as a member and sent to the procedure
			// table.
			bool isSymbol = false;
			// Starts true, so the first identifier of a line is handled as a variable. Exactly one
			// of isSymbol and isVariable is true at any time: '.' sets the first and clears the
			// second, and the reset characters do the reverse.
			bool isVariable = true;
			// True where an identifier may begin, which rejects a leading digit. It is cleared
			// once a character is buffered and set again only by '.' and the reset characters;
			// other closers such as ')' leave it false, so in "f)9" the '9' is gathered.
			bool isIdentifierStart = true;


			char c;
			// Previous character, checked when a quote arrives inside a string to tell an escaped
			// quote from a closing one; it starts as a space, so a line's first character has no
			// backslash before it.
			char last = ' ';


			// Both builders are fields reused across calls, so they are emptied before each line;
			// without this, text from the previous line would lead the result.
			sbout.Clear();
			buffer.Clear();
			// One pass, left to right; no character is revisited, so each identifier is
			// transformed exactly once, when it closes.
			for(int i = 0; i < line.Length;i++) {
				c = line[i];
				// Set when the character went into the identifier buffer; otherwise it is appended
				// to sbout at the end of this iteration, after any identifier it closed.
				bool used = false;

				// A quote is never buffered, so it is always copied to the output; it only toggles
				// string mode.
				if (c == '"') {
					if(isString) { 
					// Inside a string, a quote ends it only when the preceding character is not a
					// backslash, so in "a\"b" the quote after the backslash stays inside the
					// string.
					if( c == '"' && last != '\\') {
						isString = false;
					}
					} else {
					// Outside a string a quote opens one; the characters up to the closing quote
					// skip identifier handling entirely, so "x.name" written inside quotes is
					// never rewritten.
					isString = true;
					}
				} else 
				if(!isString) {


				// Given the flag invariant this gate is always open, so every character outside
				// strings is either gathered or treated as the closer of the current identifier.
				if(isSymbol || isVariable) { 
					// isIdentifierStart is passed as "start", so digits are accepted only after the
					// first buffered character.
					if(IsValidCharacter(c,isIdentifierStart)) {
						// Only characters accepted by IsValidCharacter reach the buffer, so it
						// never holds spaces, dots, operators or brackets.
						buffer.Append(c);
						used = true;
						isIdentifierStart = false;
						// a variable may not start with a number if we need to go on
					} else {
						// current character is not valid and we have the buffer filled

						if (isSymbol) {
							// brackets is true only when '(' comes directly after the name:
							// "x.fulllabel(" gives "x.FullLabel(", while "x.fulllabel (" gives
							// "x.FullLabel() (" because the space closes the name first.
							TransformSymbol(buffer,c == '('); 
						} else
						if(isVariable) {
							// Reached for any identifier not preceded by a '.', such as the first
							// word on the line or one after an operator, a comma or an opening
							// bracket.
							TransformVariable(buffer);
						}

						// The transformed text goes out first; the closing character follows at
						// the end of the iteration because used is still false, which keeps the
						// input order.
						sbout.Append(buffer.ToString());
						// Cleared so the next identifier starts fresh; consecutive closing
						// characters such as "))" each flush a buffer that gathered nothing, which
						// adds no text.
						buffer.Clear();
						

					}
				}





				// reset
				if( (c == '(' || c == ' ' || c == '!' || c == ',' || "+-*/=<>&|".IndexOf(c) >= 0) && !isString ) {
						// '(', space, '!', ',' and the operators start a new operand, so the next
						// identifier is looked up as a variable.
						isVariable = true;
						// Together with the line above, this sends an identifier after '(' or an
						// operator to TransformVariable: in "a.b + c" the "c" is looked up in
						// scope, not in the procedure table. Characters outside this list, such as
						// ')', ';' or ':', keep the current mode, so in "a.b;c" the "c" is still
						// treated as a member.
						isSymbol = false;
					// A new operand may not start with a digit, so in "x = 10" both digits are
					// copied straight to the output and nothing is looked up.
					isIdentifierStart = true;
				}
					// A dot marks the next identifier as a member, e.g. the "name" in "obj.name".
					// Because start is reset too, in "1.5" neither digit is gathered and the
					// number passes through unchanged.
					if(c == '.' && !isString) {
						isSymbol = true;
						isVariable = false;
					isIdentifierStart = true;
				}



			}
				// Updated for every character, including those inside strings, so the escape check
				// always sees the true predecessor. A backslash escaped by the one before it
				// escapes nothing, so "C:\\" ends at its quote.
				last = (c == '\\' && last == '\\') ? ' ' : c;


				// Quotes, string contents and every character that closed an identifier are copied
				// here, in input order.
				if(!used) {
					sbout.Append(c);
				}



			}

			// An identifier at the very end of the line has no terminating character. It is
			// flushed here with brackets=false, so a trailing member always gets "()" if its type
			// is not Property.
			if(buffer.Length > 0) {
				// Same path as a member closed by a non-'(' character, so "x.count" at the end of
				// the line becomes "x.Count()".
				if (isSymbol) {
					TransformSymbol(buffer,false);
				}else
				if (isVariable) {
					// A trailing plain word, e.g. "total" in "x = total", goes through the same
					// keyword test and scope lookup as one closed by a character.
					TransformVariable(buffer);
				}
				// The buffer is not cleared here; the next ProcessStatement call clears it at its
				// start.
				sbout.Append(buffer.ToString());
			}

			// ToString returns a new string, so the value handed back is unaffected when the next
			// call clears and reuses sbout.
			return sbout.ToString();
		}
	}
}
