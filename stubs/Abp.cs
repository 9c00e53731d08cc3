// Stand-ins for Volo.Abp packages that the registry does not serve (Ddd.Domain, Identity.Domain, the extra
// properties of ObjectExtending, Settings): only what this module uses.
using Volo.Abp.Data;
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain
{
    public class AbpDddDomainModule : AbpModule
    {
    }
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey>
    {
        public virtual TKey Id { get; protected set; }

        protected Entity()
        {
        }

        protected Entity(TKey id)
        {
            Id = id;
        }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
    {
    }
}

namespace Volo.Abp.Identity
{
    public class AbpIdentityDomainModule : AbpModule
    {
    }

    public class IdentityUser : IHasExtraProperties
    {
        public Dictionary<string, object> ExtraProperties { get; } = new();
    }
}

namespace Volo.Abp.Data
{
    public interface IHasExtraProperties
    {
        Dictionary<string, object> ExtraProperties { get; }
    }

    public static class HasExtraPropertiesExtensions
    {
        public static void SetProperty(this IHasExtraProperties source, string name, object value)
        {
            source.ExtraProperties[name] = value;
        }

        public static T GetProperty<T>(this IHasExtraProperties source, string name)
        {
            // The stored object is cast directly, so a value of another type throws here, unlike
            // ABP, which converts primitive values to the requested type.
            return source.ExtraProperties.TryGetValue(name, out var value) ? (T)value : default;
        }
    }
}

namespace Volo.Abp.Settings
{
    public interface ISettingDefinitionContext
    {
    }

    public abstract class SettingDefinitionProvider
    {
        public abstract void Define(ISettingDefinitionContext context);
    }
}
