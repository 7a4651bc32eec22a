/*
 * Maps branch, area and zone tables, each keyed by its code string, plus a user table that records
 * each user's branch code. Two EF Core contexts hold these tables, and both connect through Npgsql
 * to the same PostgreSQL database.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace SMSApplication.Models.DMModel
{
    public class Branch
    {
        [Key]
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
    }

    public class Area
    {
        [Key]
        public string AreaCode { get; set; }
        public string AreaName { get; set; }
    }

    public class Zone
    {
        [Key]
        public string ZoneCode { get; set; }
        public string ZoneName { get; set; }
    }

    public class SMSAppDBEntities : DbContext
    {
        /// <summary>
        /// This is read once when the type is first used, so changing the environment variable
        /// afterwards has no effect; a built-in default applies when it is unset.
        /// </summary>
        internal static string ConnectionString = System.Environment.GetEnvironmentVariable("SMSAppDBEntities")
            ?? "Host=localhost;Database=SMSAppDB;Username=postgres;Password=postgres";
        public DbSet<Branch> Branches { get; set; }
        public DbSet<Area> Areas { get; set; }
        public DbSet<Zone> Zones { get; set; }
        protected override void OnConfiguring(DbContextOptionsBuilder options)
        {
            options.UseNpgsql(ConnectionString);
        }
    }
}

namespace SMSApplication.Models
{
    public class ApplicationUser
    {
        public string Id { get; set; }
        /// <summary>
        /// This can be null, and the tests insert such a user.
        /// </summary>
        public string BranchCode { get; set; }
    }

    public class ApplicationDbContext : DbContext
    {
        public DbSet<ApplicationUser> Users { get; set; }
        protected override void OnConfiguring(DbContextOptionsBuilder options)
        {
            // Reuses the branch context's connection string so that users and branches live in one
            // database.
            options.UseNpgsql(DMModel.SMSAppDBEntities.ConnectionString);
        }
    }
}
