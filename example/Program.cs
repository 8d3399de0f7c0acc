/*
 * Shows the order the library expects: create and wrap a document, optionally load a config,
 * parse, clean, diagnose, read counters, attributes and messages, and release the document last.
 */
using System;
using System.IO;
using NTidy;

// Runs the library over an HTML file: dotnet run --project example -- page.html [config-file]
static class Program
{
	static unsafe void Main(string[] args)
	{
		Tidy.Document* tdoc = Tidy.tidyCreate();
		TidyDocument doc = new TidyDocument(tdoc);
		if (args.Length > 1)
			doc.LoadConfig(args[1]);
		Tidy.tidyParseString(tdoc, File.ReadAllText(args[0]));
		doc.CleanAndRepair();
		doc.RunDiagnostics();

		Console.WriteLine($"Status {doc.Status}, errors {doc.ErrorCount}, warnings {doc.WarningCount}, " +
			$"access warnings {doc.AccessWarningCount}, config errors {doc.ConfigErrorCount}, HTML version {doc.DetectedHtmlVersion}");
		Console.WriteLine("Attributes of the body's elements:");
		// Starts at the body's first child. The ?. passes null when there is no body, and
		// PrintAttributes then prints nothing.
		PrintAttributes(doc.Body?.FirstChild);
		Console.WriteLine("Messages:");
		foreach (string message in doc.Messages)
			Console.WriteLine("  " + message);
		TidyOption wrap = new TidyOption(Tidy.tidyGetOptionByName(tdoc, "wrap"));
		Console.WriteLine($"Option {wrap.Name}: id {wrap.ID}, type {wrap.Type}, category {wrap.Category}, default {wrap.DefaultInt}");
		// Comes after every read, because the attribute and option wrappers used above hold
		// pointers into the native document.
		doc.ReleaseDocument();
	}

	static void PrintAttributes(TidyNode node)
	{
		// Walks depth-first: a node's attributes, then its whole subtree, then its next sibling.
		// Example: for <p id=a><b title=t></b></p><i lang=x></i> it prints id, title, lang in that
		// order.
		for (; node != null; node = node.NextSibling)
		{
			foreach (TidyAttribute attr in node.Attributes)
				Console.WriteLine($"  {attr.Name}=\"{attr.Value}\"");
			PrintAttributes(node.FirstChild);
		}
	}
}
