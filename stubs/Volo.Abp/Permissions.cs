// Stands in for the ABP Framework (Volo.Abp), which is not served here.
using System;
using System.Collections.Generic;
using System.Linq;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Authorization.Permissions
{
    public abstract class PermissionDefinitionProvider
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName);
    }

    public class PermissionDefinitionContext : IPermissionDefinitionContext
    {
        public List<PermissionGroupDefinition> Groups { get; } = new();

        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName)
        {
            // This stub accepts duplicate group names and drops the display name, unlike ABP,
            // which throws on a duplicate.
            Groups.Add(new PermissionGroupDefinition(name));
            return Groups.Last();
        }

        public IEnumerable<PermissionDefinition> GetPermissions()
        {
            return Groups.SelectMany(group => group.Children).SelectMany(permission => permission.WithChildren());
        }
    }

    public class PermissionGroupDefinition(string name) : PermissionDefinition(name)
    {
        public PermissionDefinition AddPermission(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            return AddChild(name, displayName, multiTenancySide);
        }
    }

    public class PermissionDefinition(string name)
    {
        public string Name { get; } = name;

        public List<PermissionDefinition> Children { get; } = new();

        public PermissionDefinition AddChild(string name, LocalizableString displayName, MultiTenancySides multiTenancySide)
        {
            // This stub ignores the display name and tenancy side, which ABP keeps on the
            // permission.
            Children.Add(new PermissionDefinition(name));
            return Children.Last();
        }

        public IEnumerable<PermissionDefinition> WithChildren()
        {
            return Children.SelectMany(child => child.WithChildren()).Prepend(this);
        }
    }
}

namespace Volo.Abp.Localization
{
    public record LocalizableString(Type ResourceType, string Name)
    {
        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString(typeof(TResource), name);
        }
    }
}

namespace Volo.Abp.MultiTenancy
{
    public enum MultiTenancySides
    {
        Both
    }
}
