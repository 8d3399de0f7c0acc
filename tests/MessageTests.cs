/*
 * Checks that each document keeps only its own libtidy messages, in report order and as libtidy
 * formats them. The config message comes first because configuration loads before parsing.
 */
using System.Linq;
using NTidy;
using Xunit;

public class MessageTests
{
	[Fact]
	public void KeepsEachDocumentsMessagesInOrder()
	{
		TidyDocument doc = Docs.Parse("<title>t</title><p foo=1>x", "no-such-option: 1\n");
		TidyDocument other = Docs.Parse("<p>y</p></div>");
		doc.CleanAndRepair();
		doc.RunDiagnostics();
		string[] expected = {
			"Config: unknown option: no-such-option",
			"line 1 column 1 - Warning: missing <!DOCTYPE> declaration",
			"line 1 column 17 - Info: value for attribute \"foo\" missing quote marks",
			"line 1 column 17 - Warning: inserting implicit <body>",
			"line 1 column 17 - Warning: <p> proprietary attribute \"foo\"",
			"Info: Document content looks like HTML5",
		};
		Assert.Equal(expected, doc.Messages.Cast<string>());
		// Enumerating a second time gives the same list, since each enumeration walks a copy and
		// removes nothing.
		Assert.Equal(expected, doc.Messages.Cast<string>());
		Assert.Equal(new[] {
			"line 1 column 1 - Warning: missing <!DOCTYPE> declaration",
			"line 1 column 1 - Warning: inserting implicit <body>",
			"line 1 column 9 - Warning: discarding unexpected </div>",
			"line 1 column 1 - Warning: inserting missing 'title' element",
		}, other.Messages.Cast<string>());
	}
}
