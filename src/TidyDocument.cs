/*
 * Wraps a native document pointer and forwards each call to libtidy, casting int results to
 * TidyStatus or bool. The constructor registers the pointer with TidyMessageCollection.
 * ReleaseDocument, through Finalize, drops it there and then releases the native document, so
 * these two calls mark the start and end of the document's life. Node properties wrap the pointer
 * libtidy returns on each read and give null for a missing node.
 */
using System;

namespace NTidy
{
	/*
	 *    Provides access to a Tidy document.
	 */
	public partial class TidyDocument
	{
		public unsafe TidyDocument(Tidy.Document* doc_)
		{
			// Null is rejected before Register is called, so every instance holds a document until
			// ReleaseDocument.
			if (doc_ == null)
				throw new ArgumentNullException("doc");
			doc = doc_;
			TidyMessageCollection.Register(doc);
		}

		public bool IsReadOnly {
			get { return true; }
		}

		/// <summary>
		/// Describes the loaded library rather than this document, so every instance returns the
		/// same value.
		/// </summary>
		public unsafe string ReleaseDate {
			get { return new string(Tidy.tidyReleaseDate()); }
		}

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

		public unsafe TidyStatus LoadConfig(string configFile)
		{
			if (configFile == null)
				throw new ArgumentNullException("configFile");

			// The native copy must live through the call, so the finally block frees it whether
			// the call returns or throws.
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

		public unsafe TidyStatus LoadConfigEnc(string configFile, string charenc)
		{
			if (configFile == null)
				throw new ArgumentNullException("configFile");
			if (charenc == null)
				throw new ArgumentNullException("charenc");

			StringPtr config = new StringPtr(configFile);
			StringPtr enc = new StringPtr(charenc);

			try
			{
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

		public unsafe TidyMessageCollection Messages {
			get { return new TidyMessageCollection(doc); }
		}

		/// <summary>
		/// Must be the last call on the document. Afterwards doc is null, and any node or attribute
		/// wrapper already handed out points into released memory.
		/// </summary>
		public void ReleaseDocument()
		{
			GC.SuppressFinalize(this);
			Finalize();
		}

		private unsafe Tidy.Document* doc;

		/// <summary>
		/// Passes doc along with the node pointer, so the node wrapper keeps a link to its
		/// document.
		/// </summary>
		private unsafe TidyNode CreateNode(Tidy.Node* node)
		{
			if (node == null)
				return null;
			return new TidyNode(doc, node);
		}
	}
}
