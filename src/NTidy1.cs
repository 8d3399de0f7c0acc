using System;

namespace NTidy
{
	internal partial class StringPtr
	{
		public StringPtr(string s)
		{
			// StringToHGlobalAnsi allocates unmanaged memory and converts the text with the system
			// ANSI code page, so characters that code page cannot hold do not survive the round
			// trip. Memory from this call is freed with Marshal.FreeHGlobal.
			nint ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
			m_ptr = ptr;
		}

		/// <summary>
		/// The returned pointer points into the unmanaged buffer held in m_ptr and stays usable
		/// only while that buffer is allocated.
		/// </summary>
		public unsafe sbyte* ToSTR()
		{
			return (sbyte*)((System.IntPtr)m_ptr).ToPointer();
		}

		/// <summary>
		/// GC.SuppressFinalize comes first so the runtime will not run the finalizer again on
		/// collection; the cleanup in Finalize runs here instead.
		/// </summary>
		public void ReleaseString()
		{
			GC.SuppressFinalize(this);
			Finalize();
		}

		private nint m_ptr;
	}

	public class TidyAttribute
	{
		public unsafe TidyAttribute(Tidy.AttrVal* attr_)
		{
			attr = attr_;
		}

		public unsafe string Name {
			// new string(sbyte*) reads bytes up to the first zero with the default ANSI code page;
			// a null pointer gives String.Empty, so an attribute without a name or value reads as
			// "" rather than null.
			get { return new string(Tidy.tidyAttrName(attr)); }
		}

		public unsafe string Value {
			get { return new string(Tidy.tidyAttrValue(attr)); }
		}

		public unsafe int ID {
			get { return Tidy.tidyAttrGetId(attr); }
		}

		/// <summary>
		/// The native predicates return an int where any nonzero value means true; every Is*
		/// property below follows this rule.
		/// </summary>
		public unsafe bool IsEvent {
			get { return Tidy.tidyAttrIsEvent(attr) != 0; }
		}

		public unsafe bool IsProp {
			get { return Tidy.tidyAttrIsProp(attr) != 0; }
		}

		public unsafe bool IsHref {
			get { return Tidy.tidyAttrIsHref(attr) != 0; }
		}

		public unsafe bool IsSrc {
			get { return Tidy.tidyAttrIsSrc(attr) != 0; }
		}

		public unsafe bool IsId {
			get { return Tidy.tidyAttrIsId(attr) != 0; }
		}

		public unsafe bool IsName {
			get { return Tidy.tidyAttrIsName(attr) != 0; }
		}

		public unsafe bool IsSummary {
			get { return Tidy.tidyAttrIsSummary(attr) != 0; }
		}

		public unsafe bool IsAlt {
			get { return Tidy.tidyAttrIsAlt(attr) != 0; }
		}

		public unsafe bool IsLongDesc {
			get { return Tidy.tidyAttrIsLongDesc(attr) != 0; }
		}

		public unsafe bool IsUseMap {
			get { return Tidy.tidyAttrIsUsemap(attr) != 0; }
		}

		public unsafe bool IsIsMap {
			get { return Tidy.tidyAttrIsIsmap(attr) != 0; }
		}

		public unsafe bool IsLanguage {
			get { return Tidy.tidyAttrIsLanguage(attr) != 0; }
		}

		public unsafe bool IsType {
			get { return Tidy.tidyAttrIsType(attr) != 0; }
		}

		public unsafe bool IsValue {
			get { return Tidy.tidyAttrIsValue(attr) != 0; }
		}

		public unsafe bool IsContent {
			get { return Tidy.tidyAttrIsContent(attr) != 0; }
		}

		public unsafe bool IsTitle {
			get { return Tidy.tidyAttrIsTitle(attr) != 0; }
		}

		public unsafe bool IsXmlns {
			get { return Tidy.tidyAttrIsXmlns(attr) != 0; }
		}

		public unsafe bool IsDataFld {
			get { return Tidy.tidyAttrIsDatafld(attr) != 0; }
		}

		public unsafe bool IsWidth {
			get { return Tidy.tidyAttrIsWidth(attr) != 0; }
		}

		public unsafe bool IsHeight {
			get { return Tidy.tidyAttrIsHeight(attr) != 0; }
		}

		public unsafe bool IsFor {
			get { return Tidy.tidyAttrIsFor(attr) != 0; }
		}

		public unsafe bool IsSelected {
			get { return Tidy.tidyAttrIsSelected(attr) != 0; }
		}

		public unsafe bool IsChecked {
			get { return Tidy.tidyAttrIsChecked(attr) != 0; }
		}

		public unsafe bool IsLand {
			get { return Tidy.tidyAttrIsLand(attr) != 0; }
		}

		public unsafe bool IsTarget {
			get { return Tidy.tidyAttrIsTarget(attr) != 0; }
		}

		public unsafe bool IsHttpEquiv {
			get { return Tidy.tidyAttrIsHttpEquiv(attr) != 0; }
		}

		public unsafe bool IsRel {
			get { return Tidy.tidyAttrIsRel(attr) != 0; }
		}

		public unsafe bool IsOnMouseMove {
			get { return Tidy.tidyAttrIsOnMouseMove(attr) != 0; }
		}

		public unsafe bool IsOnMouseDown {
			get { return Tidy.tidyAttrIsOnMouseDown(attr) != 0; }
		}

		public unsafe bool IsOnMouseUp {
			get { return Tidy.tidyAttrIsOnMouseUp(attr) != 0; }
		}

		public unsafe bool IsOnClick {
			get { return Tidy.tidyAttrIsOnClick(attr) != 0; }
		}

		public unsafe bool IsOnMouseOver {
			get { return Tidy.tidyAttrIsOnMouseOver(attr) != 0; }
		}

		public unsafe bool IsOnMouseOut {
			get { return Tidy.tidyAttrIsOnMouseOut(attr) != 0; }
		}

		public unsafe bool IsOnKeyDown {
			get { return Tidy.tidyAttrIsOnKeyDown(attr) != 0; }
		}

		public unsafe bool IsOnKeyUp {
			get { return Tidy.tidyAttrIsOnKeyUp(attr) != 0; }
		}

		public unsafe bool IsOnKeyPress {
			get { return Tidy.tidyAttrIsOnKeyPress(attr) != 0; }
		}

		public unsafe bool IsOnFocus {
			get { return Tidy.tidyAttrIsOnFocus(attr) != 0; }
		}

		public unsafe bool IsOnBlur {
			get { return Tidy.tidyAttrIsOnBlur(attr) != 0; }
		}

		public unsafe bool IsBgColor {
			get { return Tidy.tidyAttrIsBgColor(attr) != 0; }
		}

		public unsafe bool IsLink {
			get { return Tidy.tidyAttrIsLink(attr) != 0; }
		}

		public unsafe bool IsALink {
			get { return Tidy.tidyAttrIsAlink(attr) != 0; }
		}

		public unsafe bool IsVLink {
			get { return Tidy.tidyAttrIsVlink(attr) != 0; }
		}

		public unsafe bool IsText {
			get { return Tidy.tidyAttrIsText(attr) != 0; }
		}

		public unsafe bool IsStyle {
			get { return Tidy.tidyAttrIsStyle(attr) != 0; }
		}

		public unsafe bool IsAbBr {
			get { return Tidy.tidyAttrIsAbbr(attr) != 0; }
		}

		public unsafe bool IsColSpan {
			get { return Tidy.tidyAttrIsColSpan(attr) != 0; }
		}

		public unsafe bool IsRowSpan {
			get { return Tidy.tidyAttrIsRowSpan(attr) != 0; }
		}

		/// <summary>
		/// The native attribute this wrapper reads from; no property checks it for null.
		/// </summary>
		private unsafe Tidy.AttrVal* attr;
	}

	/*
	 *    Represents an enumerator for all attributes in TidyAttributeCollection.
	 */
	public partial class TidyAttributeEnumerator : System.Collections.IEnumerator
	{
		/// <summary>
		/// Clearing attr makes Current return null until the enumerator is advanced again, and
		/// reseted records that the next step begins from the start.
		/// </summary>
		public virtual unsafe void Reset()
		{
			reseted = true;
			attr = null;
		}

		public virtual unsafe object Current {
			get {
				// Current returns null instead of throwing when there is no current attribute,
				// both before the first step and after Reset.
				if (attr != null)
					return new TidyAttribute(attr);
				else
					return null;
			}
		}

		private unsafe Tidy.Node* node;
		private unsafe Tidy.AttrVal* attr;
		private bool reseted;
	}

	/*
	 *    Represents a collection of attributes that enables iterating
	 *    through all tidy attributes.
	 */
	public class TidyAttributeCollection : System.Collections.IEnumerable
	{
		public unsafe TidyAttributeCollection(Tidy.Node* node_)
		{
			node = node_;
		}

		public virtual unsafe System.Collections.IEnumerator GetEnumerator()
		{
			return new TidyAttributeEnumerator(node);
		}

		public unsafe TidyAttribute Href {
			get { return CreateAttribute(Tidy.tidyAttrGetHREF(node)); }
		}

		public unsafe TidyAttribute Src {
			get { return CreateAttribute(Tidy.tidyAttrGetSRC(node)); }
		}

		public unsafe TidyAttribute ID {
			get { return CreateAttribute(Tidy.tidyAttrGetID(node)); }
		}

		public unsafe TidyAttribute Name {
			get { return CreateAttribute(Tidy.tidyAttrGetNAME(node)); }
		}

		public unsafe TidyAttribute Summary {
			get { return CreateAttribute(Tidy.tidyAttrGetSUMMARY(node)); }
		}

		public unsafe TidyAttribute Alt {
			get { return CreateAttribute(Tidy.tidyAttrGetALT(node)); }
		}

		public unsafe TidyAttribute LongDesc {
			get { return CreateAttribute(Tidy.tidyAttrGetLONGDESC(node)); }
		}

		public unsafe TidyAttribute UseMap {
			get { return CreateAttribute(Tidy.tidyAttrGetUSEMAP(node)); }
		}

		public unsafe TidyAttribute IsMap {
			get { return CreateAttribute(Tidy.tidyAttrGetISMAP(node)); }
		}

		public unsafe TidyAttribute Language {
			get { return CreateAttribute(Tidy.tidyAttrGetLANGUAGE(node)); }
		}

		public unsafe TidyAttribute Type {
			get { return CreateAttribute(Tidy.tidyAttrGetTYPE(node)); }
		}

		public unsafe TidyAttribute Value {
			get { return CreateAttribute(Tidy.tidyAttrGetVALUE(node)); }
		}

		public unsafe TidyAttribute Content {
			get { return CreateAttribute(Tidy.tidyAttrGetCONTENT(node)); }
		}

		public unsafe TidyAttribute Title {
			get { return CreateAttribute(Tidy.tidyAttrGetTITLE(node)); }
		}

		public unsafe TidyAttribute Xmlns {
			get { return CreateAttribute(Tidy.tidyAttrGetXMLNS(node)); }
		}

		public unsafe TidyAttribute DataFld {
			get { return CreateAttribute(Tidy.tidyAttrGetDATAFLD(node)); }
		}

		public unsafe TidyAttribute Width {
			get { return CreateAttribute(Tidy.tidyAttrGetWIDTH(node)); }
		}

		public unsafe TidyAttribute Height {
			get { return CreateAttribute(Tidy.tidyAttrGetHEIGHT(node)); }
		}

		public unsafe TidyAttribute For {
			get { return CreateAttribute(Tidy.tidyAttrGetFOR(node)); }
		}

		public unsafe TidyAttribute Selected {
			get { return CreateAttribute(Tidy.tidyAttrGetSELECTED(node)); }
		}

		public unsafe TidyAttribute Checked {
			get { return CreateAttribute(Tidy.tidyAttrGetCHECKED(node)); }
		}

		public unsafe TidyAttribute Lang {
			get { return CreateAttribute(Tidy.tidyAttrGetLANG(node)); }
		}

		public unsafe TidyAttribute Target {
			get { return CreateAttribute(Tidy.tidyAttrGetTARGET(node)); }
		}

		public unsafe TidyAttribute HttpEquiv {
			get { return CreateAttribute(Tidy.tidyAttrGetHTTP_EQUIV(node)); }
		}

		public unsafe TidyAttribute Rel {
			get { return CreateAttribute(Tidy.tidyAttrGetREL(node)); }
		}

		// JAVASCRIPT Attributes

		public unsafe TidyAttribute OnMouseMove {
			get { return CreateAttribute(Tidy.tidyAttrGetONMOUSEMOVE(node)); }
		}

		public unsafe TidyAttribute OnMouseDown {
			get { return CreateAttribute(Tidy.tidyAttrGetONMOUSEDOWN(node)); }
		}

		public unsafe TidyAttribute OnMouseUp {
			get { return CreateAttribute(Tidy.tidyAttrGetONMOUSEUP(node)); }
		}

		public unsafe TidyAttribute OnClick {
			get { return CreateAttribute(Tidy.tidyAttrGetONCLICK(node)); }
		}

		public unsafe TidyAttribute OnMouseOver {
			get { return CreateAttribute(Tidy.tidyAttrGetONMOUSEOVER(node)); }
		}

		public unsafe TidyAttribute OnMouseOut {
			get { return CreateAttribute(Tidy.tidyAttrGetONMOUSEOUT(node)); }
		}

		public unsafe TidyAttribute OnKeyDown {
			get { return CreateAttribute(Tidy.tidyAttrGetONKEYDOWN(node)); }
		}

		public unsafe TidyAttribute OnKeyUp {
			get { return CreateAttribute(Tidy.tidyAttrGetONKEYUP(node)); }
		}

		public unsafe TidyAttribute OnKeyPress {
			get { return CreateAttribute(Tidy.tidyAttrGetONKEYPRESS(node)); }
		}

		public unsafe TidyAttribute OnFocus {
			get { return CreateAttribute(Tidy.tidyAttrGetONFOCUS(node)); }
		}

		public unsafe TidyAttribute OnBlur {
			get { return CreateAttribute(Tidy.tidyAttrGetONBLUR(node)); }
		}

		// Obsolete attributes deprecated by W3C

		public unsafe TidyAttribute BgColor {
			get { return CreateAttribute(Tidy.tidyAttrGetBGCOLOR(node)); }
		}

		public unsafe TidyAttribute Link {
			get { return CreateAttribute(Tidy.tidyAttrGetLINK(node)); }
		}

		public unsafe TidyAttribute ALink {
			get { return CreateAttribute(Tidy.tidyAttrGetALINK(node)); }
		}

		public unsafe TidyAttribute VLink {
			get { return CreateAttribute(Tidy.tidyAttrGetVLINK(node)); }
		}

		public unsafe TidyAttribute Text {
			get { return CreateAttribute(Tidy.tidyAttrGetTEXT(node)); }
		}

		public unsafe TidyAttribute Style {
			get { return CreateAttribute(Tidy.tidyAttrGetSTYLE(node)); }
		}

		// Attributes of table elements

		public unsafe TidyAttribute AbBr {
			get { return CreateAttribute(Tidy.tidyAttrGetABBR(node)); }
		}

		public unsafe TidyAttribute ColSpan {
			get { return CreateAttribute(Tidy.tidyAttrGetCOLSPAN(node)); }
		}

		public unsafe TidyAttribute RowSpan {
			get { return CreateAttribute(Tidy.tidyAttrGetROWSPAN(node)); }
		}

		/// <summary>
		/// Turns a missing attribute into null, so every named property of this collection returns
		/// null when the node lacks that attribute. A new wrapper is created on each call, so two
		/// reads of the same property are never the same object.
		/// </summary>
		private unsafe TidyAttribute CreateAttribute(Tidy.AttrVal* attr)
		{
			if (attr == null)
				return null;
			return new TidyAttribute(attr);
		}

		private unsafe Tidy.Node* node;
	}

	/*
	 *    Provides access to a Tidy document.
	 */
	public partial class TidyDocument
	{
		/// <summary>
		/// A null document pointer is rejected here, so every member below may pass doc to the
		/// native calls without another check.
		/// </summary>
		public unsafe TidyDocument(Tidy.Document* doc_)
		{
			if (doc_ == null)
				throw new ArgumentNullException("doc");
			doc = doc_;
			TidyMessageCollection.Register(doc);
		}

		/// <summary>
		/// Always true for every document.
		/// </summary>
		public bool IsReadOnly {
			get { return true; }
		}

		public unsafe string ReleaseDate {
			get { return new string(Tidy.tidyReleaseDate()); }
		}

		/// <summary>
		/// The native int status is cast directly, so a value with no matching TidyStatus member
		/// still comes through as that number.
		/// </summary>
		public unsafe TidyStatus Status {
			get { return (TidyStatus)Tidy.tidyStatus(doc); }
		}

		public unsafe int DetectedHtmlVersion {
			get { return Tidy.tidyDetectedHtmlVersion(doc); }
		}

		public unsafe bool DetectedXhtml {
			get { return Tidy.tidyDetectedXhtml(doc) != 0; }
		}

		public unsafe bool DetectedGenericXml {
			get { return Tidy.tidyDetectedGenericXml(doc) != 0; }
		}

		public unsafe uint ErrorCount {
			get { return Tidy.tidyErrorCount(doc); }
		}

		public unsafe uint WarningCount {
			get { return Tidy.tidyWarningCount(doc); }
		}

		public unsafe uint AccessWarningCount {
			get { return Tidy.tidyAccessWarningCount(doc); }
		}

		public unsafe uint ConfigErrorCount {
			get { return Tidy.tidyConfigErrorCount(doc); }
		}

		/// <summary>
		/// The path is converted to ANSI before it reaches the native loader, so a path with
		/// characters outside the system code page may name a different file or none.
		/// </summary>
		public unsafe TidyStatus LoadConfig(string configFile)
		{
			if (configFile == null)
				throw new ArgumentNullException("configFile");

			StringPtr config = new StringPtr(configFile);

			try
			{
				return (TidyStatus)Tidy.tidyLoadConfig(doc,
					config.ToSTR());
			}
			finally
			{
				config.ReleaseString();
			}
		}

		/// <summary>
		/// Both the path and the encoding name are converted to ANSI strings; either being null
		/// throws before any unmanaged memory is allocated.
		/// </summary>
		public unsafe TidyStatus LoadConfigEnc(string configFile, string charenc)
		{
			if (configFile == null)
				throw new ArgumentNullException("configFile");
			if (charenc == null)
				throw new ArgumentNullException("charenc");

			StringPtr config = null;
			StringPtr enc = null;

			config = new StringPtr(configFile);
			enc = new StringPtr(charenc);

			try
			{
				// The native result is cast to TidyStatus without a check, the same way as Status.
				return (TidyStatus)Tidy.tidyLoadConfigEnc(doc,
					config.ToSTR(),
					enc.ToSTR());
			}
			finally
			{
				config.ReleaseString();
				enc.ReleaseString();
			}
		}

		public unsafe TidyStatus CleanAndRepair()
		{
			return (TidyStatus)Tidy.tidyCleanAndRepair(doc);
		}

		public unsafe TidyStatus RunDiagnostics()
		{
			return (TidyStatus)Tidy.tidyRunDiagnostics(doc);
		}

		public unsafe void ErrorSummary()
		{
			Tidy.tidyErrorSummary(doc);
		}

		public unsafe void GeneralInfo()
		{
			Tidy.tidyGeneralInfo(doc);
		}

		/// <summary>
		/// Root, Html, Head and Body return null when the document has no such node, for example
		/// before any markup has been parsed.
		/// </summary>
		public unsafe TidyNode Root {
			get { return CreateNode(Tidy.tidyGetRoot(doc)); }
		}

		public unsafe TidyNode Html {
			get { return CreateNode(Tidy.tidyGetHtml(doc)); }
		}

		public unsafe TidyNode Head {
			get { return CreateNode(Tidy.tidyGetHead(doc)); }
		}

		public unsafe TidyNode Body {
			get { return CreateNode(Tidy.tidyGetBody(doc)); }
		}

		/// <summary>
		/// Every access builds a new collection over the same document.
		/// </summary>
		public unsafe TidyMessageCollection Messages {
			get { return new TidyMessageCollection(doc); }
		}

		/// <summary>
		/// Same release pattern as StringPtr.ReleaseString: the finalizer is suppressed first, so
		/// the cleanup in Finalize runs here and not again when the object is collected.
		/// </summary>
		public void ReleaseDocument()
		{
			GC.SuppressFinalize(this);
			Finalize();
		}

		private unsafe Tidy.Document* doc;

		/// <summary>
		/// Each node wrapper keeps the owning document pointer alongside the node, so nodes are
		/// tied to this document.
		/// </summary>
		private unsafe TidyNode CreateNode(Tidy.Node* node)
		{
			if (node == null)
				return null;
			return new TidyNode(doc, node);
		}
	}
}
