/*
 * Builds the HTTP host. It registers a SQLite context whose schema is created at startup, the
 * controllers, and an authentication scheme that signs callers in from configuration. It adds one
 * authorization policy per defined permission, each requiring a Permission claim of that name, and
 * serves static files from the web root, where photo images are written.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ModelBinding.Binders;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.Authorization.Permissions;
using Zalvotia.Ics.RoofBolter;
using Zalvotia.Ics.RoofBolter.EntityFrameworkCore;
using Zalvotia.Ics.RoofBolter.Permissions;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<RoofBolterDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
// With the enum binder removed, enum query values fall to the simple type binder, which accepts
// numbers the enum does not name, such as GpsValid=1 in the record tests.
builder.Services.AddControllers(options => options.ModelBinderProviders.RemoveType<EnumTypeModelBinderProvider>());
builder.Services.AddAuthentication("GrantedPermissions")
    .AddScheme<AuthenticationSchemeOptions, GrantedPermissionsAuthenticationHandler>("GrantedPermissions", null);
var permissionContext = new PermissionDefinitionContext();
new RoofBolterPermissionDefinitionProvider().Define(permissionContext);
builder.Services.AddAuthorization(options =>
{
    foreach (var permission in permissionContext.GetPermissions())
    {
        // Policy names equal permission names, so the [Authorize] attributes on the services
        // resolve to these policies.
        options.AddPolicy(permission.Name, policy => policy.RequireClaim("Permission", permission.Name));
    }
});

var app = builder.Build();
// The DbContext is registered as scoped, so it is resolved from a scope created here rather than
// from the root provider.
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds the schema from the model only when the database does not exist yet; it
    // does not alter an existing one.
    scope.ServiceProvider.GetRequiredService<RoofBolterDbContext>().Database.EnsureCreated();
}
// WebRootPath is null when the folder is absent, so it is set and the folder is created before
// serving; the photo service writes under this path.
app.Environment.WebRootPath ??= Path.Combine(app.Environment.ContentRootPath, "wwwroot");
app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(Directory.CreateDirectory(app.Environment.WebRootPath).FullName) });
app.MapControllers();
app.Run();
