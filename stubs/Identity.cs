// Stand-in for the members of Microsoft.AspNet.Identity.Core and Microsoft.AspNet.Identity.Owin
// (not served here, see README) that the site calls, working over the real Microsoft.Owin.
using System.Security.Claims;
using System.Security.Principal;
using System.Threading.Tasks;
using Microsoft.Owin.Security;

namespace Microsoft.AspNet.Identity
{
    public static class DefaultAuthenticationTypes
    {
        public const string ApplicationCookie = "ApplicationCookie";
        public const string ExternalCookie = "ExternalCookie";
    }

    public static class IdentityExtensions
    {
        /// <summary>
        /// A null identity gives null here, where the library throws ArgumentNullException.
        /// </summary>
        public static string GetUserId(this IIdentity identity) =>
            (identity as ClaimsIdentity)?.FindFirstValue(ClaimTypes.NameIdentifier);

        public static string FindFirstValue(this ClaimsIdentity identity, string claimType) =>
            identity.FindFirst(claimType)?.Value;
    }

    public sealed class UserLoginInfo
    {
        public string ProviderKey { get; set; }
    }
}

namespace Microsoft.AspNet.Identity.Owin
{
    public sealed class ExternalLoginInfo
    {
        public UserLoginInfo Login { get; set; }
        public string Email { get; set; }
        public ClaimsIdentity ExternalIdentity { get; set; }
    }

    public static class AuthenticationManagerExtensions
    {
        // The identity the external sign-in left in the ExternalCookie, or null without one.
        public static async Task<ExternalLoginInfo> GetExternalLoginInfoAsync(this IAuthenticationManager manager)
        {
            var result = await manager.AuthenticateAsync(DefaultAuthenticationTypes.ExternalCookie);
            var key = result?.Identity?.FindFirst(ClaimTypes.NameIdentifier);
            if (key == null) return null;
            // Unlike the library, the info lacks LoginProvider and DefaultUserName, and Login
            // holds only the provider key.
            return new ExternalLoginInfo
            {
                Login = new UserLoginInfo { ProviderKey = key.Value },
                Email = result.Identity.FindFirstValue(ClaimTypes.Email),
                ExternalIdentity = result.Identity
            };
        }
    }
}
