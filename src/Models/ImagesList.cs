/*
 * Holds one extra image for an instrument, tied to it through InstrumentId and InstrumentDetail.
 */
namespace MvcApplication1.Models
{
    public partial class ImagesList
    {
        public int Id { get; set; }
        public string Image { get; set; }
        public int InstrumentId { get; set; }

        public virtual InstrumentDetail InstrumentDetail { get; set; }
    }
}
