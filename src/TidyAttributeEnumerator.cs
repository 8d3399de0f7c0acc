/*
 * Steps through a node's attributes. Reset makes the next MoveNext start again at the first one,
 * and Current wraps the attribute reached, or is null before the start or past the end.
 */
namespace NTidy
{
	/*
	 *    Represents an enumerator for all attributes in TidyAttributeCollection.
	 */
	public partial class TidyAttributeEnumerator : System.Collections.IEnumerator
	{
		public virtual unsafe void Reset()
		{
			reseted = true;
			attr = null;
		}

		public virtual unsafe object Current {
			get {
				if (attr != null)
					return new TidyAttribute(attr);
				else
					return null;
			}
		}

		private unsafe Tidy.Node* node;
		private unsafe Tidy.AttrVal* attr;
		private bool reseted;
	}
}
