/*
 * Builds the module's permission tree in ABP: one group with a client permission and a record
 * permission, each with Create, Update and Delete children. Names come from RoofBolterPermissions,
 * and display text comes from L.
 */
using Zalvotia.Ics.RoofBolter.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.RoofBolter.Permissions;

public class RoofBolterPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        // The group key is GroupName, the prefix every permission name is built on, so the group
        // and its names stay aligned if that constant changes.
        var myGroup = context.AddGroup(RoofBolterPermissions.GroupName, L("Permission:RoofBolter"));
        //RoofBolterClient
        var roofBolterClientPermission = myGroup.AddPermission(RoofBolterPermissions.RoofBolterClient.Default, L("Permission:RoofBolterClient"), MultiTenancySides.Both);
        // Children reuse the shared Permission:Create/Update/Delete labels, so both parents show
        // the same text while the names differ, e.g. RoofBolter.RoofBolterClient.Create versus
        // RoofBolter.RoofBolterRecord.Create.
        roofBolterClientPermission.AddChild(RoofBolterPermissions.RoofBolterClient.Create, L("Permission:Create"), MultiTenancySides.Both);
        roofBolterClientPermission.AddChild(RoofBolterPermissions.RoofBolterClient.Update, L("Permission:Update"), MultiTenancySides.Both);
        roofBolterClientPermission.AddChild(RoofBolterPermissions.RoofBolterClient.Delete, L("Permission:Delete"), MultiTenancySides.Both);

        //RoofBolterRecord
        var roofBolterRecordPermission = myGroup.AddPermission(RoofBolterPermissions.RoofBolterRecord.Default, L("Permission:RoofBolterRecord"), MultiTenancySides.Both);
        roofBolterRecordPermission.AddChild(RoofBolterPermissions.RoofBolterRecord.Create, L("Permission:Create"), MultiTenancySides.Both);
        roofBolterRecordPermission.AddChild(RoofBolterPermissions.RoofBolterRecord.Update, L("Permission:Update"), MultiTenancySides.Both);
        roofBolterRecordPermission.AddChild(RoofBolterPermissions.RoofBolterRecord.Delete, L("Permission:Delete"), MultiTenancySides.Both);
    }

    /// <summary>
    /// Wraps a key as a LocalizableString bound to RoofBolterResource, so the text is looked up
    /// when it is shown, not here.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<RoofBolterResource>(name);
    }
}
