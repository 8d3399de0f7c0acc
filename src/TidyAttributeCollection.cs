/*
 * Exposes a node's attributes in two ways. Enumeration walks them through a fresh
 * TidyAttributeEnumerator, and each named property looks one attribute up by libtidy id. Both read
 * the native node on every use, so the collection holds only the node pointer and shows the tree
 * as it is at the time of the call. Named lookups return null when the node lacks the attribute.
 */
namespace NTidy
{
	/*
	 *    Represents a collection of attributes that enables iterating
	 *    through all tidy attributes.
	 */
	public class TidyAttributeCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// The node, and so its document, must stay unreleased while this collection or anything it
		/// returns is in use.
		/// </summary>
		public unsafe TidyAttributeCollection(Tidy.Node* node_)
		{
			node = node_;
		}

		/// <summary>
		/// Each call makes a new enumerator positioned before the first attribute, so nested or
		/// repeated foreach loops over one collection do not interfere.
		/// </summary>
		public virtual unsafe System.Collections.IEnumerator GetEnumerator()
		{
			return new TidyAttributeEnumerator(node);
		}

		public unsafe TidyAttribute Href {
			// Named lookups return null rather than throwing for a missing attribute, so a caller
			// checks the result before reading Name or Value.
			get { return CreateAttribute(Tidy.tidyAttrGetHREF(node)); }
		}

		public unsafe TidyAttribute Src {
			get { return CreateAttribute(Tidy.tidyAttrGetSRC(node)); }
		}

		/// <summary>
		/// Returns the attribute named id. TidyAttribute.ID, by contrast, is the numeric libtidy id
		/// of any attribute.
		/// </summary>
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

		/// <summary>
		/// IsMap and Type here return attributes, not bools. The predicates are
		/// TidyAttribute.IsIsMap and IsType.
		/// </summary>
		public unsafe TidyAttribute IsMap {
			get { return CreateAttribute(Tidy.tidyAttrGetISMAP(node)); }
		}

		public unsafe TidyAttribute Language {
			get { return CreateAttribute(Tidy.tidyAttrGetLANGUAGE(node)); }
		}

		public unsafe TidyAttribute Type {
			get { return CreateAttribute(Tidy.tidyAttrGetTYPE(node)); }
		}

		/// <summary>
		/// Returns the value attribute itself, and its text is then that attribute's Value.
		/// </summary>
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
			// Each handler property finds only its own event. A node whose only handler is onload
			// gets null from all of them.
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
		/// Turns libtidy's null into a null reference, so callers see a missing attribute as null
		/// rather than as a wrapper around no attribute.
		/// </summary>
		private unsafe TidyAttribute CreateAttribute(Tidy.AttrVal* attr)
		{
			if (attr == null)
				return null;
			return new TidyAttribute(attr);
		}

		/// <summary>
		/// The only state the collection keeps, passed back to libtidy on every call.
		/// </summary>
		private unsafe Tidy.Node* node;
	}
}
