/*
 * Tests tree navigation and attribute access on a repaired document, whose body's first child is
 * the paragraph built by Paragraph. Reflection checks every attribute lookup of
 * TidyAttributeCollection and every Is predicate of TidyAttribute against markup that carries all
 * those attributes. Any new member changes the counts and must also match its own attribute.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using NTidy;
using Xunit;

public class TreeTests
{
	static TidyNode Paragraph(out TidyDocument doc)
	{
		doc = Docs.Parse("<title>t</title><p><a href=\"x.html\" id=\"l1\" onclick=\"go()\" foo=\"bar\">x</a><img src=\"a.png\" alt=\"A\">");
		doc.CleanAndRepair();
		return doc.Body.FirstChild;
	}

	[Fact]
	public unsafe void WalksTheTree()
	{
		TidyNode p = Paragraph(out TidyDocument doc);
		Assert.NotNull(doc.Root);
		Assert.NotNull(doc.Html);
		Assert.Null(p.NextSibling);
		TidyNode a = p.FirstChild;
		Assert.Equal("x.html", a.Attributes.Href.Value);
		Assert.Equal("a.png", a.NextSibling.Attributes.Src.Value);
		Assert.Null(a.NextSibling.FirstChild);
		Assert.Null(a.NextSibling.NextSibling);
		// A created but unparsed document has no body, so Body gives null.
		Assert.Null(new TidyDocument(Tidy.tidyCreate()).Body);

		// The child enumerator throws on Current before the first MoveNext, and on MoveNext once
		// it has already returned false.
		TidyChildNodeEnumerator children = new TidyChildNodeEnumerator(p);
		Assert.Throws<InvalidOperationException>(() => children.Current);
		Assert.True(children.MoveNext());
		Assert.Equal("l1", ((TidyNode)children.Current).Attributes.ID.Value);
		Assert.True(children.MoveNext());
		Assert.Equal("A", ((TidyNode)children.Current).Attributes.Alt.Value);
		Assert.False(children.MoveNext());
		Assert.Throws<InvalidOperationException>(() => children.MoveNext());
	}

	[Fact]
	public void ReadsAttributes()
	{
		TidyAttributeCollection attrs = Paragraph(out _).FirstChild.Attributes;
		Assert.Equal("l1", attrs.ID.Value);
		Assert.True(attrs.OnClick.IsEvent);
		Assert.True(attrs.OnClick.IsOnClick);
		Assert.Null(attrs.Src);

		IEnumerator e = attrs.GetEnumerator();
		// Unlike the child enumerator, this one gives null on Current before the first MoveNext
		// and again after Reset, which restarts at the first attribute.
		Assert.Null(e.Current);
		string[] names = { "href", "id", "onclick", "foo" };
		foreach (string name in names)
		{
			Assert.True(e.MoveNext());
			Assert.Equal(name, ((TidyAttribute)e.Current).Name);
		}
		Assert.False(e.MoveNext());
		e.Reset();
		Assert.Null(e.Current);
		Assert.True(e.MoveNext());
		Assert.Equal("href", ((TidyAttribute)e.Current).Name);
	}

	[Fact]
	public void InspectsAttributes()
	{
		TidyAttribute[] attrs = Paragraph(out _).FirstChild.Attributes.Cast<TidyAttribute>().ToArray();
		Assert.Equal(60, attrs[0].ID);
		Assert.Equal("x.html", attrs[0].Value);
		Assert.False(attrs[0].IsEvent);
		Assert.False(attrs[0].IsProp);
		Assert.True(attrs[3].IsProp);
		Assert.Equal("bar", attrs[3].Value);
	}

	// The native name of each attribute a property is named after.
	static string NativeName(string property)
	{
		// Lowercasing maps most property names to their attribute names; HttpEquiv and Land are
		// the two that need a spelled-out name.
		return property == "HttpEquiv" ? "http-equiv" : property == "Land" ? "lang" : property.ToLowerInvariant();
	}

	[Fact]
	public void EveryLookupAndPredicateMatchesItsOwnAttribute()
	{
		PropertyInfo[] lookups = typeof(TidyAttributeCollection).GetProperties().Where(p => p.PropertyType == typeof(TidyAttribute)).ToArray();
		string markup = "<div " + string.Join(" ", lookups.Select(p => NativeName(p.Name) + "=\"v\"")) + ">x</div>";
		TidyAttributeCollection attrs = Docs.Parse(markup).Body.FirstChild.Attributes;
		Assert.Equal(45, lookups.Length);
		foreach (PropertyInfo lookup in lookups)
			Assert.Equal(NativeName(lookup.Name), ((TidyAttribute)lookup.GetValue(attrs)).Name);

		PropertyInfo[] predicates = typeof(TidyAttribute).GetProperties().Where(p => p.Name.StartsWith("Is") && p.Name != "IsEvent" && p.Name != "IsProp").ToArray();
		Assert.Equal(45, predicates.Length);
		foreach (PropertyInfo predicate in predicates)
			foreach (TidyAttribute attr in attrs)
				Assert.True(attr.Name == NativeName(predicate.Name.Substring(2)) == (bool)predicate.GetValue(attr), predicate.Name + " on " + attr.Name);
	}
}
