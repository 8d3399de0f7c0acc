/*
 * Creates a native Tidy document and wraps it. Any config is loaded from a temporary file before
 * parsing, so its options apply to the parse; then the markup is parsed.
 */
using System.IO;
using NTidy;

// Wraps and parses documents the way the README shows.
static class Docs
{
	public static unsafe TidyDocument Parse(string markup, string config = null)
	{
		Tidy.Document* tdoc = Tidy.tidyCreate();
		TidyDocument doc = new TidyDocument(tdoc);
		if (config != null)
			doc.LoadConfig(ConfigFile(config));
		Tidy.tidyParseString(tdoc, markup);
		return doc;
	}

	public static string ConfigFile(string text)
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, text);
		return path;
	}
}
