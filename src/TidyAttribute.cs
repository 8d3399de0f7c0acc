/*
 * Wraps one native attribute pointer and reads everything from libtidy when asked. Name and Value
 * copy native strings into new managed strings on each access, ID returns the raw id, and each Is
 * property turns one int-as-bool helper from Tidy into a bool. Nothing is cached, so results
 * follow the native attribute while its document lives, and no property may be read after the
 * document is released.
 */
namespace NTidy
{
	/// <summary>
	/// TidyAttributeCollection and TidyAttributeEnumerator create instances only after checking for
	/// null. The constructor itself does no check.
	/// </summary>
	public class TidyAttribute
	{
		public unsafe TidyAttribute(Tidy.AttrVal* attr_)
		{
			attr = attr_;
		}

		public unsafe string Name {
			// Each read copies the native text up to its terminating zero into a new managed
			// string.
			get { return new string(Tidy.tidyAttrName(attr)); }
		}

		public unsafe string Value {
			get { return new string(Tidy.tidyAttrValue(attr)); }
		}

		public unsafe int ID {
			// Returns the raw libtidy id. Zero means libtidy does not recognise the attribute,
			// which is what IsProp reports.
			get { return Tidy.tidyAttrGetId(attr); }
		}

		public unsafe bool IsEvent {
			// Backed by the native event test, so it can be true while every IsOn property below
			// is false.
			get { return Tidy.tidyAttrIsEvent(attr) != 0; }
		}

		public unsafe bool IsProp {
			// True only for the zero id, and then every other Is property except IsEvent is false.
			get { return Tidy.tidyAttrIsProp(attr) != 0; }
		}

		public unsafe bool IsHref {
			// Each of these makes one native call and one id comparison. Because the ids differ,
			// at most one id-based property, IsProp included, is true for an attribute.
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
			get { return Tidy.tidyAttrIsLang(attr) != 0; }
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

		/// <summary>
		/// Each event property tests one handler id. Use IsEvent to ask about event handlers in
		/// general.
		/// </summary>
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
		/// Points into the document's attribute list and becomes invalid once the document is
		/// released.
		/// </summary>
		private unsafe Tidy.AttrVal* attr;
	}
}
