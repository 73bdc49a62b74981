/*
 * Entity Framework Core context over a SQLite database, with instrument and user tables; each new
 * instance creates the schema if it is missing, using the connection string named in application
 * configuration.
 */
using Microsoft.EntityFrameworkCore;
using System.Configuration;

namespace MvcApplication1.Models
{
    public partial class Database1Entities2 : DbContext
    {
        public Database1Entities2()
        {
            Database.EnsureCreated();
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(ConfigurationManager.ConnectionStrings["Database1Entities2"].ConnectionString);
        }

        public DbSet<InstrumentDetail> InstrumentDetails { get; set; }
        public DbSet<User> Users { get; set; }
    }
}
