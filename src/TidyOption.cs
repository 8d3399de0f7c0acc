/*
 * Wraps a native Tidy option pointer and exposes its metadata as read-only properties. Each
 * property calls the matching Tidy interop function on every read, and no value is cached in the
 * wrapper.
 */
using System;

namespace NTidy
{
    public class TidyOption
    {
        /// <summary>
        /// The wrapper keeps only this raw pointer, so the native option it points to must stay
        /// valid for as long as the object is used.
        /// </summary>
        protected unsafe Tidy.Option* opt;

        public unsafe TidyOption(Tidy.Option* opt_)
        {
            if (opt_ == null)
            {
                throw new ArgumentNullException("opt");
            }
            this.opt = opt_;
        }

        public unsafe int ID
        {
            get { return Tidy.tidyOptGetId(opt); }
        }

        public unsafe string Name
        {
            get { return new string(Tidy.tidyOptGetName(opt)); }
        }

        public unsafe int Type
        {
            get { return Tidy.tidyOptGetType(opt); }
        }

        public unsafe bool IsReadOnly
        {
            // The native call returns an integer flag, and any nonzero value is treated as true.
            get { return Tidy.tidyOptIsReadOnly(opt) != 0; }
        }

        public unsafe int Category
        {
            get { return Tidy.tidyOptGetCategory(opt); }
        }

        public unsafe string Default
        {
            get { return new string(Tidy.tidyOptGetDefault(opt)); }
        }

        public unsafe int DefaultInt
        {
            get { return (int)Tidy.tidyOptGetDefaultInt(opt); }
        }

        public unsafe bool DefaultBool
        {
            get { return Tidy.tidyOptGetDefaultBool(opt) != 0; }
        }
    }
}
