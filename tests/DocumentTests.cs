/*
 * Tests TidyDocument and TidyOption against a live libtidy: wrapping, counts and detection after
 * parsing, configuration loading, repair, diagnostics output and release. Two tests call the C
 * library directly. One reads heap statistics to bound native memory across repeated config loads.
 * The other redirects file descriptor 2 so that text libtidy writes to stderr can be read back
 * from a file.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NTidy;
using Xunit;

public class DocumentTests
{
	[Fact]
	public unsafe void WrapRefusesNullAndParsedDocumentHasTree()
	{
		Assert.Throws<ArgumentNullException>(() => new TidyDocument(null));
		Assert.NotNull(Docs.Parse("<p>x").Root);
	}

	[Fact]
	public void StateIsLibtidys()
	{
		TidyDocument doc = Docs.Parse("<title>t</title><p>x");
		doc.CleanAndRepair();
		doc.RunDiagnostics();
		Assert.True(doc.WarningCount > 0);
		Assert.Equal(0u, doc.ErrorCount);
		Assert.Equal(0u, doc.ConfigErrorCount);
		Assert.Equal(TidyStatus.WarningsNoErrors, doc.Status);
		Assert.Equal(500, doc.DetectedHtmlVersion);
		Assert.False(doc.DetectedXhtml);
		Assert.False(doc.DetectedGenericXml);
		Assert.NotEmpty(doc.ReleaseDate);

		TidyDocument xml = Docs.Parse("<?xml version=\"1.0\"?><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>t</title></head><body></body></html>");
		Assert.True(xml.DetectedXhtml);
	}

	[Fact]
	public void ConfigTakesEffectAndUnknownOptionCounts()
	{
		// The second config line names an unknown option, which counts as one config error, while
		// the known alt-text option still fills the missing alt attribute.
		TidyDocument doc = Docs.Parse("<img src=\"a.png\">", "alt-text: picture\nno-such-option: 1\n");
		doc.CleanAndRepair();
		Assert.Equal("picture", doc.Body.FirstChild.Attributes.Alt.Value);
		Assert.Equal(1u, doc.ConfigErrorCount);

		TidyDocument enc = Docs.Parse("");
		Assert.Equal(TidyStatus.Ok, enc.LoadConfigEnc(Docs.ConfigFile("wrap: 20\n"), "utf8"));
		Assert.Equal(0u, enc.ConfigErrorCount);

		// Each load frees the ANSI copy of its path again, so many loads hold no native memory.
		string path = Docs.ConfigFile("wrap: 20\n");
		// The 3000 padding slashes still name the same file on POSIX paths, but they make each
		// native copy of the path about 3 KB. The loop runs 10,000 loads, so copies that were
		// never freed would hold roughly 30 MB, well over the 10 MB bound checked below.
		path = Path.GetDirectoryName(path) + new string('/', 3000) + Path.GetFileName(path);
		long before = NativeInUse();
		for (int i = 0; i < 5000; i++)
		{
			Assert.Equal(TidyStatus.Ok, enc.LoadConfig(path));
			Assert.Equal(TidyStatus.Ok, enc.LoadConfigEnc(path, "utf8"));
		}
		Assert.True(NativeInUse() - before < 10_000_000);
	}

	[StructLayout(LayoutKind.Sequential)]
	struct MallInfo { public nuint Arena, OrdBlks, SmBlks, HBlks, HBlkHd, UsmBlks, FsmBlks, UordBlks, FordBlks, KeepCost; }
	[DllImport("c")] static extern MallInfo mallinfo2();

	// The bytes that the native heap has handed out and not had back.
	static long NativeInUse()
	{
		// Under glibc, UordBlks counts bytes in allocated heap chunks and HBlkHd counts bytes in
		// separately mapped blocks, so their sum is the memory currently held.
		MallInfo info = mallinfo2();
		return (long)(info.UordBlks + info.HBlkHd);
	}

	[Fact]
	public void ConfigRefusesNullArguments()
	{
		TidyDocument doc = Docs.Parse("");
		Assert.Throws<ArgumentNullException>(() => doc.LoadConfig(null));
		Assert.Throws<ArgumentNullException>(() => doc.LoadConfigEnc(null, "utf8"));
		Assert.Throws<ArgumentNullException>(() => doc.LoadConfigEnc("x", null));
	}

	[Fact]
	public void CleanAndRepairMakesMissingParts()
	{
		TidyDocument doc = Docs.Parse("<p>x");
		Assert.Equal(TidyStatus.WarningsNoErrors, doc.CleanAndRepair());
		Assert.NotNull(doc.Head.FirstChild);
		Assert.NotNull(doc.Body.FirstChild);
	}

	[DllImport("c")] static extern int dup(int fd);
	[DllImport("c")] static extern int dup2(int fd, int fd2);

	[Fact]
	public void DiagnosticsReportToStderr()
	{
		TidyDocument doc = Docs.Parse("<p><font color=red>x</font>");
		doc.CleanAndRepair();
		Assert.Equal(TidyStatus.WarningsNoErrors, doc.RunDiagnostics());

		string path = Path.GetTempFileName();
		// Saves the real stderr so it can be restored. Here the file's handle is its descriptor,
		// so writes to descriptor 2 land in the file until dup2 puts the saved one back, before
		// the stream closes.
		int saved = dup(2);
		using (FileStream file = File.OpenWrite(path))
		{
			dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
			doc.ErrorSummary();
			doc.GeneralInfo();
			dup2(saved, 2);
		}
		string text = File.ReadAllText(path);
		Assert.Contains("About HTML Tidy", text);
		Assert.Contains("use CSS to specify the font", text);
	}

	[Fact]
	public unsafe void OptionDetailsAreLibtidys()
	{
		Assert.Throws<ArgumentNullException>(() => new TidyOption(null));
		Tidy.Document* tdoc = Tidy.tidyCreate();
		TidyOption wrap = new TidyOption(Tidy.tidyGetOptionByName(tdoc, "wrap"));
		Assert.Equal("wrap", wrap.Name);
		Assert.Equal(92, wrap.ID);
		Assert.Equal(1, wrap.Type);
		Assert.Equal(311, wrap.Category);
		Assert.Equal(68, wrap.DefaultInt);
		Assert.False(wrap.IsReadOnly);
		Assert.Equal("auto", new TidyOption(Tidy.tidyGetOptionByName(tdoc, "doctype")).Default);
		Assert.True(new TidyOption(Tidy.tidyGetOptionByName(tdoc, "drop-empty-elements")).DefaultBool);
	}

	[Fact]
	public void ReleaseFreesOnceAndDropsMessages()
	{
		TidyDocument doc = Docs.Parse("<p>x");
		Assert.NotEmpty(doc.Messages.Cast<string>());
		doc.ReleaseDocument();
		// The second release must do nothing. Afterwards the messages enumerate as empty, because
		// the document's list is gone.
		doc.ReleaseDocument();
		Assert.Empty(doc.Messages.Cast<string>());
	}
}
