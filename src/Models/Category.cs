/*
 * Holds a category with its id, its name and the set of instrument details that belong to it.
 */
using System.Collections.Generic;

namespace MvcApplication1.Models
{
    public partial class Category
    {
        public Category()
        {
            // Starting with an empty set lets callers add instruments without a null check.
            this.InstrumentDetails = new HashSet<InstrumentDetail>();
        }

        public int Id { get; set; }
        public string CategoryName { get; set; }

        public virtual ICollection<InstrumentDetail> InstrumentDetails { get; set; }
    }
}
