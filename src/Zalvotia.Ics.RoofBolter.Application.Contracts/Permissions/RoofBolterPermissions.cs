/*
 * Holds the permission names as string constants built by concatenation under GroupName, one
 * nested class per permission owner.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.RoofBolter.Permissions;

public class RoofBolterPermissions
{
    public const string GroupName = "RoofBolter";

    /// <summary>
    /// Collects by reflection every public constant here and in the nested classes: currently nine
    /// strings, GroupName included. A new constant is picked up without editing this method.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(RoofBolterPermissions));
    }

    public class RoofBolterClient
    {
        /// <summary>
        /// Evaluates to RoofBolter.RoofBolterClient, and the three names below append .Update,
        /// .Create or .Delete to it.
        /// </summary>
        public const string Default = GroupName + ".RoofBolterClient";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    public class RoofBolterRecord
    {
        public const string Default = GroupName + ".RoofBolterRecord";
        public const string Update = Default + ".Update";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
}
