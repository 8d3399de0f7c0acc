namespace NTidy
{
	public partial class TidyAttributeEnumerator
	{
		public unsafe TidyAttributeEnumerator(Tidy.Node* node_)
		{
			node = node_;
			Reset();
		}

		/// <summary>
		/// The first step after construction or Reset takes the node's first attribute, a later
		/// one the attribute after the current one.
		/// </summary>
		public virtual unsafe bool MoveNext()
		{
			if (reseted)
			{
				reseted = false;
				attr = Tidy.tidyAttrFirst(node);
			}
			else
				attr = Tidy.tidyAttrNext(attr);
			return attr != null;
		}
	}
}
