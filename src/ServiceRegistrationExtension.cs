/*
 * Extends IServiceCollection with one method that registers this layer's dependencies.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Dashboard.Backend.DAL;

public static class ServiceRegistrationExtension
{
    public static void AddDependencyInjections(this IServiceCollection services, IConfiguration configuration)
    {
        // Lets injected services read the current request's HttpContext.
        services.AddHttpContextAccessor();
    }
}
