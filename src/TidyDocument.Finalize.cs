namespace NTidy
{
	public partial class TidyDocument
	{
		/// <summary>
		/// The cleanup that ReleaseDocument runs: drops the document's messages and releases the
		/// native document. Not a destructor, so a document that nodes still use is never freed
		/// behind them; the cleared pointer makes a second call release nothing.
		/// </summary>
		private unsafe void Finalize()
		{
			TidyMessageCollection.Drop(doc);
			Tidy.tidyRelease(doc);
			doc = null;
		}
	}
}
