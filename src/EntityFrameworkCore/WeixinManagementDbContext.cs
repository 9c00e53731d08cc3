/*
 * EF Core context for the Weixin account profiles; it maps them to a table named from the module's
 * prefix plus WeixinUserInfos, in the module's schema.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.WeixinManagement.Weixins;

namespace Zalvotia.Ics.WeixinManagement.EntityFrameworkCore;

public class WeixinManagementDbContext : DbContext
{
    public DbSet<WeixinUserInfo> WeixinUserInfos { get; set; }

    public WeixinManagementDbContext(DbContextOptions<WeixinManagementDbContext> options)
        : base(options)
    {

    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<WeixinUserInfo>()
            .ToTable(WeixinManagementDbProperties.DbTablePrefix + "WeixinUserInfos", WeixinManagementDbProperties.DbSchema);
    }
}
