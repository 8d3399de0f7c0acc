namespace NTidy
{
	/*
	 *    Represents a node of a Tidy document's tree.
	 */
	public class TidyNode
	{
		internal unsafe TidyNode(Tidy.Document* doc_, Tidy.Node* node_)
		{
			doc = doc_;
			node = node_;
		}

		/// <summary>
		/// FirstChild and NextSibling return null where the node has no such node.
		/// </summary>
		public unsafe TidyNode FirstChild {
			get { return CreateNode(Tidy.tidyGetChild(node)); }
		}

		public unsafe TidyNode NextSibling {
			get { return CreateNode(Tidy.tidyGetNext(node)); }
		}

		public unsafe TidyAttributeCollection Attributes {
			get { return new TidyAttributeCollection(node); }
		}

		private unsafe Tidy.Document* doc;
		private unsafe Tidy.Node* node;

		private unsafe TidyNode CreateNode(Tidy.Node* node_)
		{
			if (node_ == null)
				return null;
			return new TidyNode(doc, node_);
		}
	}
}
