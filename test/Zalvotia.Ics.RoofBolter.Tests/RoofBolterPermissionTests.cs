/*
 * Checks that the provider defines one group named GroupName and gives each top-level permission
 * Create, Update and Delete children. It also checks that the flattened permissions plus the group
 * name equal RoofBolterPermissions.GetAll.
 */
using Volo.Abp.Authorization.Permissions;
using Xunit;
using Zalvotia.Ics.RoofBolter.Permissions;

namespace Zalvotia.Ics.RoofBolter;

public class RoofBolterPermissionTests
{
    [Fact]
    public void Define_Adds_Each_Permission_With_Its_Children()
    {
        var context = new PermissionDefinitionContext();

        new RoofBolterPermissionDefinitionProvider().Define(context);

        var group = Assert.Single(context.Groups);
        Assert.Equal(RoofBolterPermissions.GroupName, group.Name);
        Assert.All(group.Children, permission => Assert.Equal(
            new[] { "Create", "Update", "Delete" }.Select(action => $"{permission.Name}.{action}"),
            permission.Children.Select(child => child.Name)));
        // Both sides are sorted, so only membership and duplicates count, not the order of
        // definition.
        Assert.Equal(
            RoofBolterPermissions.GetAll().Order(),
            context.GetPermissions().Select(permission => permission.Name).Append(group.Name).Order());
    }
}
