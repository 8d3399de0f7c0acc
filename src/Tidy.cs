/*
 * Declares the native libtidy entry points and builds per-attribute helpers on two of them.
 * Documents, nodes, attributes and options cross the boundary only as opaque pointers.
 * TidyDocument and the attribute classes keep these pointers and call back in here on every
 * property read, so nothing is cached on the managed side. The helpers turn an id comparison into
 * the same int-as-bool result the native calls give, and turn an id lookup into a nullable
 * attribute pointer.
 */
using System.Runtime.InteropServices;

namespace NTidy
{
	/// <summary>
	/// The P/Invoke layer over the native libtidy (Debian's libtidy-dev, 5.6). A caller gets a
	/// document from tidyCreate and an option from tidyGetOptionByName and hands them to the
	/// wrappers; the other members serve the wrappers. Bool results are ints, nonzero for true.
	/// </summary>
	public static unsafe class Tidy
	{
		/// <summary>
		/// These empty structs are only pointer targets. They give each native handle its own type,
		/// so a node pointer cannot be passed where a document is expected. The shown code never
		/// dereferences them.
		/// </summary>
		public struct Document { }
		public struct Node { }
		public struct AttrVal { }
		public struct Option { }

		/// <summary>
		/// The library name has no prefix or suffix, and the .NET loader probes platform forms of
		/// it such as libtidy.so.
		/// </summary>
		private const string Lib = "tidy";

		/// <summary>
		/// Returns a new native document that the caller owns until tidyRelease. Program hands it
		/// straight to the TidyDocument constructor, which rejects null.
		/// </summary>
		[DllImport(Lib)] public static extern Document* tidyCreate();
		/// <summary>
		/// After this call, every node and attribute pointer taken from the document dangles, so
		/// all wrappers built on it must be finished first.
		/// </summary>
		[DllImport(Lib)] public static extern void tidyRelease(Document* tdoc);
		/// <summary>
		/// The runtime marshals the managed string for the duration of the call only, so nothing
		/// stays pinned afterwards. The int result is a status code like the ones TidyDocument
		/// casts to TidyStatus.
		/// </summary>
		[DllImport(Lib)] public static extern int tidyParseString(Document* tdoc, string content);
		/// <summary>
		/// Looks an option up by its configuration name, as Program does with "wrap". A name
		/// libtidy does not know gives null.
		/// </summary>
		[DllImport(Lib)] public static extern Option* tidyGetOptionByName(Document* tdoc, string optnam);

		/// <summary>
		/// Points to a string libtidy owns. ReleaseDate copies it and does not free it.
		/// </summary>
		[DllImport(Lib)] internal static extern sbyte* tidyReleaseDate();
		[DllImport(Lib)] internal static extern int tidyStatus(Document* tdoc);
		[DllImport(Lib)] internal static extern int tidyDetectedHtmlVersion(Document* tdoc);
		[DllImport(Lib)] internal static extern int tidyDetectedXhtml(Document* tdoc);
		[DllImport(Lib)] internal static extern int tidyDetectedGenericXml(Document* tdoc);
		/// <summary>
		/// Program reads these counters only after parse, clean and diagnostics have all run on the
		/// document.
		/// </summary>
		[DllImport(Lib)] internal static extern uint tidyErrorCount(Document* tdoc);
		[DllImport(Lib)] internal static extern uint tidyWarningCount(Document* tdoc);
		[DllImport(Lib)] internal static extern uint tidyAccessWarningCount(Document* tdoc);
		[DllImport(Lib)] internal static extern uint tidyConfigErrorCount(Document* tdoc);
		/// <summary>
		/// Takes the path as a native string, so LoadConfig copies it through StringPtr and frees
		/// it in a finally block after the call.
		/// </summary>
		[DllImport(Lib)] internal static extern int tidyLoadConfig(Document* tdoc, sbyte* configFile);
		/// <summary>
		/// Takes an extra encoding name for the config file, and both strings go through StringPtr
		/// in the same way.
		/// </summary>
		[DllImport(Lib)] internal static extern int tidyLoadConfigEnc(Document* tdoc, sbyte* configFile, sbyte* charenc);
		[DllImport(Lib)] internal static extern int tidyCleanAndRepair(Document* tdoc);
		[DllImport(Lib)] internal static extern int tidyRunDiagnostics(Document* tdoc);
		/// <summary>
		/// These write their reports to libtidy's own output and return nothing, which is why
		/// ErrorSummary and GeneralInfo are void.
		/// </summary>
		[DllImport(Lib)] internal static extern void tidyErrorSummary(Document* tdoc);
		[DllImport(Lib)] internal static extern void tidyGeneralInfo(Document* tdoc);

		/// <summary>
		/// mssg is the complete message as libtidy would emit it; a nonzero result lets libtidy
		/// write it to its own error output as well.
		/// </summary>
		internal delegate int TidyReportFilter(Document* tdoc, int lvl, uint line, uint col, sbyte* mssg);
		/// <summary>
		/// libtidy keeps the function pointer made from this delegate, so the caller must hold a
		/// reference to the delegate for as long as the document can report. If the garbage
		/// collector reclaims the delegate, libtidy is left calling code that no longer exists.
		/// </summary>
		[DllImport(Lib)] internal static extern int tidySetReportFilter(Document* tdoc, TidyReportFilter filtCallback);

		/// <summary>
		/// Root is the document node, and Html, Head and Body are found under it. Each is null when
		/// absent, and CreateNode passes that on as a null TidyNode.
		/// </summary>
		[DllImport(Lib)] internal static extern Node* tidyGetRoot(Document* tdoc);
		[DllImport(Lib)] internal static extern Node* tidyGetHtml(Document* tdoc);
		[DllImport(Lib)] internal static extern Node* tidyGetHead(Document* tdoc);
		[DllImport(Lib)] internal static extern Node* tidyGetBody(Document* tdoc);
		/// <summary>
		/// Return the first child and the next sibling. A null result marks the end of a level.
		/// </summary>
		[DllImport(Lib)] internal static extern Node* tidyGetChild(Node* tnod);
		[DllImport(Lib)] internal static extern Node* tidyGetNext(Node* tnod);

		/// <summary>
		/// TidyAttributeEnumerator.MoveNext uses these: first, then next, until null.
		/// </summary>
		[DllImport(Lib)] internal static extern AttrVal* tidyAttrFirst(Node* tnod);
		[DllImport(Lib)] internal static extern AttrVal* tidyAttrNext(AttrVal* tattr);
		/// <summary>
		/// The returned pointers point into memory libtidy owns. TidyAttribute copies them into a
		/// new managed string on every read.
		/// </summary>
		[DllImport(Lib)] internal static extern sbyte* tidyAttrName(AttrVal* tattr);
		[DllImport(Lib)] internal static extern sbyte* tidyAttrValue(AttrVal* tattr);
		/// <summary>
		/// Returns the attribute's numeric id, the value AttrIs compares against the constants
		/// below.
		/// </summary>
		[DllImport(Lib)] internal static extern int tidyAttrGetId(AttrVal* tattr);
		/// <summary>
		/// Asks libtidy whether the attribute is any kind of event handler. The per-event helpers
		/// below each match only one id.
		/// </summary>
		[DllImport(Lib)] internal static extern int tidyAttrIsEvent(AttrVal* tattr);
		/// <summary>
		/// Returns the node's attribute with the given id, or null when the node has none. Each
		/// tidyAttrGet helper below is this call with a fixed id.
		/// </summary>
		[DllImport(Lib)] internal static extern AttrVal* tidyAttrGetById(Node* tnod, int attId);

		/// <summary>
		/// These read metadata from a pointer returned by tidyGetOptionByName. Program reads the
		/// name, id, type, category and default through TidyOption.
		/// </summary>
		[DllImport(Lib)] internal static extern int tidyOptGetId(Option* opt);
		[DllImport(Lib)] internal static extern sbyte* tidyOptGetName(Option* opt);
		[DllImport(Lib)] internal static extern int tidyOptGetType(Option* opt);
		[DllImport(Lib)] internal static extern int tidyOptIsReadOnly(Option* opt);
		[DllImport(Lib)] internal static extern int tidyOptGetCategory(Option* opt);
		/// <summary>
		/// Return the default as text, as an unsigned integer, or as an int-coded bool. Which form
		/// is meaningful depends on the option's type from tidyOptGetType.
		/// </summary>
		[DllImport(Lib)] internal static extern sbyte* tidyOptGetDefault(Option* opt);
		[DllImport(Lib)] internal static extern ulong tidyOptGetDefaultInt(Option* opt);
		[DllImport(Lib)] internal static extern int tidyOptGetDefaultBool(Option* opt);

		// libtidy 5.6 exports no per-attribute calls; these helpers rest on tidyAttrGetId and
		// tidyAttrGetById with the TidyAttrId values of its tidyenum.h. An attribute libtidy does
		// not know (TidyAttr_UNKNOWN) is a proprietary one.
		private const int TidyAttr_UNKNOWN = 0;
		/// <summary>
		/// Only the ids the helpers here need are declared. They are compared as raw ints, so a
		/// value that differs from the loaded library's enum makes its helpers return 0 or null
		/// instead of failing.
		/// </summary>
		private const int TidyAttr_ABBR = 1;
		private const int TidyAttr_ALINK = 8;
		private const int TidyAttr_ALT = 10;
		private const int TidyAttr_BGCOLOR = 14;
		private const int TidyAttr_CHECKED = 24;
		private const int TidyAttr_COLSPAN = 34;
		private const int TidyAttr_CONTENT = 36;
		private const int TidyAttr_DATAFLD = 39;
		private const int TidyAttr_FOR = 52;
		private const int TidyAttr_HEIGHT = 59;
		private const int TidyAttr_HREF = 60;
		private const int TidyAttr_HTTP_EQUIV = 63;
		private const int TidyAttr_ID = 64;
		private const int TidyAttr_ISMAP = 66;
		private const int TidyAttr_LANG = 73;
		private const int TidyAttr_LANGUAGE = 74;
		private const int TidyAttr_LINK = 78;
		private const int TidyAttr_LONGDESC = 79;
		private const int TidyAttr_NAME = 87;
		private const int TidyAttr_OnBLUR = 96;
		private const int TidyAttr_OnCLICK = 98;
		private const int TidyAttr_OnFOCUS = 104;
		private const int TidyAttr_OnKEYDOWN = 105;
		private const int TidyAttr_OnKEYPRESS = 106;
		private const int TidyAttr_OnKEYUP = 107;
		private const int TidyAttr_OnMOUSEDOWN = 109;
		private const int TidyAttr_OnMOUSEMOVE = 110;
		private const int TidyAttr_OnMOUSEOUT = 111;
		private const int TidyAttr_OnMOUSEOVER = 112;
		private const int TidyAttr_OnMOUSEUP = 113;
		private const int TidyAttr_REL = 124;
		private const int TidyAttr_ROWSPAN = 129;
		private const int TidyAttr_SELECTED = 134;
		private const int TidyAttr_SRC = 141;
		private const int TidyAttr_STYLE = 145;
		private const int TidyAttr_SUMMARY = 146;
		private const int TidyAttr_TARGET = 148;
		private const int TidyAttr_TEXT = 149;
		private const int TidyAttr_TITLE = 150;
		private const int TidyAttr_TYPE = 153;
		private const int TidyAttr_USEMAP = 154;
		private const int TidyAttr_VALUE = 156;
		private const int TidyAttr_VLINK = 159;
		private const int TidyAttr_WIDTH = 161;
		private const int TidyAttr_XMLNS = 165;

		/// <summary>
		/// Makes one native call per check. Example: for an attribute whose id equals
		/// TidyAttr_HREF, AttrIs with TidyAttr_HREF gives 1 and AttrIs with TidyAttr_SRC gives 0.
		/// </summary>
		private static int AttrIs(AttrVal* tattr, int attId) { return tidyAttrGetId(tattr) == attId ? 1 : 0; }

		/// <summary>
		/// This is the only predicate here that returns 1 for an unknown attribute. A known
		/// attribute whose id is not among these constants gets 0 from every predicate in this
		/// list.
		/// </summary>
		internal static int tidyAttrIsProp(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_UNKNOWN); }
		/// <summary>
		/// Each predicate below is AttrIs with one fixed id, so for a given attribute at most one
		/// of them returns 1. They follow the same order as the properties of TidyAttribute.
		/// </summary>
		internal static int tidyAttrIsHref(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_HREF); }
		internal static int tidyAttrIsSrc(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_SRC); }
		internal static int tidyAttrIsId(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_ID); }
		internal static int tidyAttrIsName(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_NAME); }
		internal static int tidyAttrIsSummary(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_SUMMARY); }
		internal static int tidyAttrIsAlt(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_ALT); }
		internal static int tidyAttrIsLongDesc(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_LONGDESC); }
		internal static int tidyAttrIsUsemap(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_USEMAP); }
		internal static int tidyAttrIsIsmap(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_ISMAP); }
		internal static int tidyAttrIsLanguage(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_LANGUAGE); }
		internal static int tidyAttrIsType(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_TYPE); }
		internal static int tidyAttrIsValue(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_VALUE); }
		internal static int tidyAttrIsContent(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_CONTENT); }
		internal static int tidyAttrIsTitle(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_TITLE); }
		internal static int tidyAttrIsXmlns(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_XMLNS); }
		internal static int tidyAttrIsDatafld(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_DATAFLD); }
		internal static int tidyAttrIsWidth(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_WIDTH); }
		internal static int tidyAttrIsHeight(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_HEIGHT); }
		internal static int tidyAttrIsFor(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_FOR); }
		internal static int tidyAttrIsSelected(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_SELECTED); }
		internal static int tidyAttrIsChecked(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_CHECKED); }
		internal static int tidyAttrIsLang(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_LANG); }
		internal static int tidyAttrIsTarget(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_TARGET); }
		internal static int tidyAttrIsHttpEquiv(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_HTTP_EQUIV); }
		internal static int tidyAttrIsRel(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_REL); }
		/// <summary>
		/// Each event predicate tests one handler id. A handler not in this list gets 0 from all of
		/// them, whatever tidyAttrIsEvent returns.
		/// </summary>
		internal static int tidyAttrIsOnMouseMove(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnMOUSEMOVE); }
		internal static int tidyAttrIsOnMouseDown(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnMOUSEDOWN); }
		internal static int tidyAttrIsOnMouseUp(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnMOUSEUP); }
		internal static int tidyAttrIsOnClick(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnCLICK); }
		internal static int tidyAttrIsOnMouseOver(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnMOUSEOVER); }
		internal static int tidyAttrIsOnMouseOut(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnMOUSEOUT); }
		internal static int tidyAttrIsOnKeyDown(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnKEYDOWN); }
		internal static int tidyAttrIsOnKeyUp(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnKEYUP); }
		internal static int tidyAttrIsOnKeyPress(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnKEYPRESS); }
		internal static int tidyAttrIsOnFocus(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnFOCUS); }
		internal static int tidyAttrIsOnBlur(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_OnBLUR); }
		internal static int tidyAttrIsBgColor(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_BGCOLOR); }
		internal static int tidyAttrIsLink(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_LINK); }
		internal static int tidyAttrIsAlink(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_ALINK); }
		internal static int tidyAttrIsVlink(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_VLINK); }
		internal static int tidyAttrIsText(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_TEXT); }
		internal static int tidyAttrIsStyle(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_STYLE); }
		/// <summary>
		/// Adding an attribute takes a constant, a predicate here, a getter below, and properties
		/// in TidyAttribute and TidyAttributeCollection.
		/// </summary>
		internal static int tidyAttrIsAbbr(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_ABBR); }
		internal static int tidyAttrIsColSpan(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_COLSPAN); }
		internal static int tidyAttrIsRowSpan(AttrVal* tattr) { return AttrIs(tattr, TidyAttr_ROWSPAN); }

		/// <summary>
		/// Each getter returns null when the node lacks the attribute, and TidyAttributeCollection
		/// passes that on as a null TidyAttribute.
		/// </summary>
		internal static AttrVal* tidyAttrGetHREF(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_HREF); }
		internal static AttrVal* tidyAttrGetSRC(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_SRC); }
		internal static AttrVal* tidyAttrGetID(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_ID); }
		internal static AttrVal* tidyAttrGetNAME(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_NAME); }
		internal static AttrVal* tidyAttrGetSUMMARY(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_SUMMARY); }
		internal static AttrVal* tidyAttrGetALT(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_ALT); }
		internal static AttrVal* tidyAttrGetLONGDESC(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_LONGDESC); }
		internal static AttrVal* tidyAttrGetUSEMAP(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_USEMAP); }
		internal static AttrVal* tidyAttrGetISMAP(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_ISMAP); }
		internal static AttrVal* tidyAttrGetLANGUAGE(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_LANGUAGE); }
		internal static AttrVal* tidyAttrGetTYPE(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_TYPE); }
		internal static AttrVal* tidyAttrGetVALUE(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_VALUE); }
		internal static AttrVal* tidyAttrGetCONTENT(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_CONTENT); }
		internal static AttrVal* tidyAttrGetTITLE(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_TITLE); }
		internal static AttrVal* tidyAttrGetXMLNS(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_XMLNS); }
		internal static AttrVal* tidyAttrGetDATAFLD(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_DATAFLD); }
		internal static AttrVal* tidyAttrGetWIDTH(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_WIDTH); }
		internal static AttrVal* tidyAttrGetHEIGHT(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_HEIGHT); }
		internal static AttrVal* tidyAttrGetFOR(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_FOR); }
		internal static AttrVal* tidyAttrGetSELECTED(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_SELECTED); }
		internal static AttrVal* tidyAttrGetCHECKED(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_CHECKED); }
		internal static AttrVal* tidyAttrGetLANG(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_LANG); }
		internal static AttrVal* tidyAttrGetTARGET(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_TARGET); }
		internal static AttrVal* tidyAttrGetHTTP_EQUIV(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_HTTP_EQUIV); }
		internal static AttrVal* tidyAttrGetREL(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_REL); }
		/// <summary>
		/// A null from these means the node has no handler of that one kind, not that it has no
		/// handlers at all.
		/// </summary>
		internal static AttrVal* tidyAttrGetONMOUSEMOVE(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnMOUSEMOVE); }
		internal static AttrVal* tidyAttrGetONMOUSEDOWN(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnMOUSEDOWN); }
		internal static AttrVal* tidyAttrGetONMOUSEUP(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnMOUSEUP); }
		internal static AttrVal* tidyAttrGetONCLICK(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnCLICK); }
		internal static AttrVal* tidyAttrGetONMOUSEOVER(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnMOUSEOVER); }
		internal static AttrVal* tidyAttrGetONMOUSEOUT(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnMOUSEOUT); }
		internal static AttrVal* tidyAttrGetONKEYDOWN(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnKEYDOWN); }
		internal static AttrVal* tidyAttrGetONKEYUP(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnKEYUP); }
		internal static AttrVal* tidyAttrGetONKEYPRESS(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnKEYPRESS); }
		internal static AttrVal* tidyAttrGetONFOCUS(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnFOCUS); }
		internal static AttrVal* tidyAttrGetONBLUR(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_OnBLUR); }
		internal static AttrVal* tidyAttrGetBGCOLOR(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_BGCOLOR); }
		internal static AttrVal* tidyAttrGetLINK(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_LINK); }
		internal static AttrVal* tidyAttrGetALINK(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_ALINK); }
		internal static AttrVal* tidyAttrGetVLINK(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_VLINK); }
		internal static AttrVal* tidyAttrGetTEXT(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_TEXT); }
		internal static AttrVal* tidyAttrGetSTYLE(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_STYLE); }
		internal static AttrVal* tidyAttrGetABBR(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_ABBR); }
		internal static AttrVal* tidyAttrGetCOLSPAN(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_COLSPAN); }
		/// <summary>
		/// Each named property of TidyAttributeCollection maps to exactly one of these getters.
		/// </summary>
		internal static AttrVal* tidyAttrGetROWSPAN(Node* tnod) { return tidyAttrGetById(tnod, TidyAttr_ROWSPAN); }
	}
}
