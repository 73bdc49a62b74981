/*
 * Describes one instrument: name, description, price, quantities, type, main image, category and
 * extra images. Validation rejects an instance when a field marked Required is missing or empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace MvcApplication1.Models
{
    public partial class InstrumentDetail
    {
        public InstrumentDetail()
        {
            this.ImagesLists = new HashSet<ImagesList>();
        }
            public int Id { get; set; }
   
            [Required]
            public string Description { get; set; }


            /// <summary>
            /// Price and the two quantity fields are strings, so nothing here checks that they hold
            /// numbers.
            /// </summary>
            [Required]
            public string Price { get; set; }

            [Required]
            public string MinimumQuantity { get; set; }

            [Required]
            public string AvailablePieces { get; set; }

            [Required]
            public string Name { get; set; }

            public string Type { get; set; }

            [Required]
            public string Image { get; set; }

            public virtual Category Category { get; set; }
            public virtual ICollection<ImagesList> ImagesLists { get; set; }
    }

}
