using System.Collections.Concurrent;
using System.Collections.Generic;

namespace NTidy
{
	/*
	 *    Represents the messages libtidy reported for a document, in the order it reported
	 *    them, each the complete text as libtidy emits it.
	 */
	public class TidyMessageCollection : System.Collections.IEnumerable
	{
		public unsafe TidyMessageCollection(Tidy.Document* doc_)
		{
			doc = doc_;
		}

		/// <summary>
		/// Enumerates a copy, so messages reported meanwhile do not disturb the enumeration.
		/// </summary>
		public virtual unsafe System.Collections.IEnumerator GetEnumerator()
		{
			return messages.GetValueOrDefault((nint)doc, new List<string>()).ToArray().GetEnumerator();
		}

		/// <summary>
		/// Registers the report filter that keeps the document's messages; the filter returns
		/// yes, so libtidy still writes them to its own error output.
		/// </summary>
		internal static unsafe void Register(Tidy.Document* doc)
		{
			messages[(nint)doc] = new List<string>();
			Tidy.tidySetReportFilter(doc, filter);
		}

		internal static unsafe void Drop(Tidy.Document* doc)
		{
			messages.TryRemove((nint)doc, out _);
		}

		private static unsafe int Keep(Tidy.Document* doc, int lvl, uint line, uint col, sbyte* mssg)
		{
			if (messages.TryGetValue((nint)doc, out List<string> list))
				list.Add(new string(mssg));
			return 1;
		}

		// Held for as long as the process runs, since every registered document calls it.
		private static readonly unsafe Tidy.TidyReportFilter filter = Keep;
		private static readonly ConcurrentDictionary<nint, List<string>> messages = new ConcurrentDictionary<nint, List<string>>();

		private unsafe Tidy.Document* doc;
	}
}
