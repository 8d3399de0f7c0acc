/*
 * Walks the direct children of a TidyNode through the non-generic IEnumerator interface, starting
 * at the parent's FirstChild and following NextSibling links. The reseted flag marks the position
 * before the first child, so the first MoveNext after construction or Reset reads FirstChild and
 * each later call moves on from the current node.
 */
using System;
using System.Collections;

namespace NTidy
{
    public class TidyChildNodeEnumerator : IEnumerator
    {
        private TidyNode parent;
        private TidyNode current;
        private bool reseted;

        public TidyChildNodeEnumerator(TidyNode parent_)
        {
            if (parent_ == null)
            {
                throw new ArgumentNullException("parent");
            }
            parent = parent_;
            Reset();
        }

        public virtual void Reset()
        {
            current = null;
            reseted = true;
        }

        public virtual bool MoveNext()
        {
            if (reseted)
            {
                reseted = false;
                current = parent.FirstChild;
            }
            else
            {
                if (current == null)
                {
                    // Once MoveNext has returned false, current is null, so calling it again
                    // throws instead of starting over from the first child.
                    throw new InvalidOperationException("iterator out of bounds");
                }
                current = current.NextSibling;
            }
            return current != null;
        }

        public virtual object Current
        {
            get
            {
                // Before the first MoveNext and after the last child, current is null, so reading
                // Current in either state throws.
                if (current == null)
                {
                    throw new InvalidOperationException("iterator out of bounds");
                }
                return current;
            }
        }
    }
}
