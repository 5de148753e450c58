// Stands in for ABP, which no registry here serves.
using System.Linq.Expressions;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Application.Services;
using Volo.Abp.AutoMapper;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;

namespace Volo.Abp.Modularity
{
    /// <summary>
    /// This stub ignores the given types; in ABP they name modules to load first.
    /// </summary>
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute;
    public record ServiceConfigurationContext(IServiceCollection Services);
    public abstract class AbpModule
    {
        internal IServiceCollection Services;
        public virtual void ConfigureServices(ServiceConfigurationContext context) { }
        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class => Services.Configure(configureOptions);
    }
}
namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperModule : AbpModule;
    public record AbpAutoMapperConfigurationContext(IMapperConfigurationExpression MapperConfiguration);
    public class AbpAutoMapperOptions
    {
        public List<Action<AbpAutoMapperConfigurationContext>> Configurators { get; } = [];
    }
}
namespace Volo.Abp.Application { public class AbpDddApplicationModule : AbpModule; }
namespace Volo.Abp.DependencyInjection { public interface IScopedDependency; }
namespace Volo.Abp.Application.Dtos { public class EntityDto<TKey> { public TKey Id { get; set; } } }
namespace Volo.Abp.Domain.Entities
{
    public abstract class Entity<TKey> { public TKey Id { get; set; } }
    public static class EntityHelper
    {
        /// <summary>
        /// This stub ignores the attribute flag, unlike ABP, which skips generation for types
        /// marked DisableIdGeneration.
        /// </summary>
        public static void TrySetId<TKey>(Entity<TKey> entity, Func<TKey> idFactory, bool checkForDisableIdGenerationAttribute) =>
            entity.Id = Equals(entity.Id, default(TKey)) ? idFactory() : entity.Id;
    }
}
namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey>
    {
        IQueryable<TEntity> WithDetails();
        Task<TEntity> GetAsync(TKey id);
        Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate);
        Task SaveAsync(TEntity entity = default, bool remove = false);
    }
    public abstract class EfCoreRepository<TDbContext, TEntity, TKey>(TDbContext dbContext) : IRepository<TEntity, TKey>
        where TDbContext : DbContext where TEntity : Entity<TKey>
    {
        public virtual IQueryable<TEntity> WithDetails() => dbContext.Set<TEntity>();
        /// <summary>
        /// Here a missing id makes SingleAsync throw InvalidOperationException; ABP throws
        /// EntityNotFoundException.
        /// </summary>
        public Task<TEntity> GetAsync(TKey id) => WithDetails().SingleAsync(x => x.Id.Equals(id));
        public Task<List<TEntity>> GetListAsync(Expression<Func<TEntity, bool>> predicate) => dbContext.Set<TEntity>().Where(predicate).ToListAsync();
        public async Task SaveAsync(TEntity entity = null, bool remove = false)
        {
            if (entity != null) _ = remove ? dbContext.Remove(entity) : dbContext.Add(entity);
            await dbContext.SaveChangesAsync();
        }
    }
}
namespace Volo.Abp.Application.Services
{
    public class GuidGenerator { public Guid Create() => Guid.NewGuid(); }
    public abstract class ApplicationService
    {
        public IServiceProvider ServiceProvider { get; set; }
        protected Type LocalizationResource { get; set; }
        protected Type ObjectMapperContext { get; set; }
        protected IMapper ObjectMapper => ServiceProvider.GetRequiredService<IMapper>();
        protected GuidGenerator GuidGenerator { get; } = new();
    }
    public abstract class CrudAppService<TEntity, TEntityDto, TKey, TGetListInput, TCreateInput, TUpdateInput>(IRepository<TEntity, TKey> repository)
        : ApplicationService
    {
        protected IRepository<TEntity, TKey> Repository { get; } = repository;
        /// <summary>
        /// These policy names are never checked here, unlike ABP, whose CRUD methods check any
        /// policy that is set.
        /// </summary>
        protected virtual string GetPolicyName { get; set; }
        protected virtual string GetListPolicyName { get; set; }
        protected virtual string CreatePolicyName { get; set; }
        protected virtual string UpdatePolicyName { get; set; }
        protected virtual string DeletePolicyName { get; set; }
        public async Task<TEntityDto> GetAsync(TKey id) => ObjectMapper.Map<TEntityDto>(await GetEntityByIdAsync(id));
        /// <summary>
        /// Returns a plain list with no paging, sorting or total count, unlike ABP's
        /// PagedResultDto.
        /// </summary>
        public async Task<List<TEntityDto>> GetListAsync(TGetListInput input) => ObjectMapper.Map<List<TEntityDto>>((await CreateFilteredQueryAsync(input)).ToList());
        public async Task<TEntityDto> CreateAsync(TCreateInput input)
        {
            var entity = await MapToEntityAsync(input);
            await Repository.SaveAsync(entity);
            return ObjectMapper.Map<TEntityDto>(entity);
        }
        public async Task<TEntityDto> UpdateAsync(TKey id, TUpdateInput input)
        {
            var entity = await GetEntityByIdAsync(id);
            await MapToEntityAsync(input, entity);
            await Repository.SaveAsync();
            return ObjectMapper.Map<TEntityDto>(entity);
        }
        public async Task DeleteAsync(TKey id) => await Repository.SaveAsync(await GetEntityByIdAsync(id), true);
        protected virtual Task<IQueryable<TEntity>> CreateFilteredQueryAsync(TGetListInput input) => Task.FromResult(Repository.WithDetails());
        protected virtual Task<TEntity> GetEntityByIdAsync(TKey id) => Repository.GetAsync(id);
        protected virtual Task<TEntity> MapToEntityAsync(TCreateInput createInput)
        {
            var entity = ObjectMapper.Map<TEntity>(createInput);
            SetIdForGuids(entity);
            return Task.FromResult(entity);
        }
        protected virtual Task MapToEntityAsync(TUpdateInput updateInput, TEntity entity) => Task.FromResult(ObjectMapper.Map(updateInput, entity));
        protected virtual void SetIdForGuids(TEntity entity) { if (entity is Entity<Guid> guidEntity) EntityHelper.TrySetId(guidEntity, GuidGenerator.Create, true); }
    }
}
namespace System.Linq
{
    public static class AbpQueryableExtensions
    {
        public static IQueryable<T> WhereIf<T>(this IQueryable<T> query, bool condition, Expression<Func<T, bool>> predicate) => condition ? query.Where(predicate) : query;
    }
}
namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpServiceCollectionExtensions
    {
        /// <summary>
        /// Registers as transient each concrete type whose name ends in AppService or Repository,
        /// under the type itself and its interfaces, and configures only the startup module. ABP
        /// instead follows DependsOn and its registration conventions.
        /// </summary>
        public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule, new()
        {
            foreach (var type in typeof(TStartupModule).Assembly.GetTypes().Where(t => !t.IsAbstract && (t.Name.EndsWith("AppService") || t.Name.EndsWith("Repository"))))
                foreach (var serviceType in type.GetInterfaces().Append(type))
                    services.AddTransient(serviceType, provider =>
                    {
                        var service = ActivatorUtilities.CreateInstance(provider, type);
                        (service as ApplicationService)?.ServiceProvider = provider;
                        return service;
                    });
            new TStartupModule { Services = services }.ConfigureServices(new(services));
            return services;
        }
        public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
            services.AddSingleton(provider => new MapperConfiguration(configuration => provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>()
                .Value.Configurators.ForEach(configurator => configurator(new(configuration)))).CreateMapper());
    }
}
