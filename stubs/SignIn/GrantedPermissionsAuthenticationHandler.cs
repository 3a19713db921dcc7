// Stands in for the sign-in server, which is not rebuilt here: signs every caller in holding the permissions granted in configuration.
using System.Security.Claims;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Options;

namespace Zalvotia.Ics.RoofBolter;

public class GrantedPermissionsAuthenticationHandler(
    IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, IConfiguration configuration)
    : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
{
    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        var permissions = configuration.GetSection("GrantedPermissions").Get<string[]>() ?? [];
        var identity = new ClaimsIdentity(permissions.Select(name => new Claim("Permission", name)), Scheme.Name);
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(identity), Scheme.Name)));
    }
}
