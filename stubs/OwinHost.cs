// Stand-in for Microsoft.Owin.Host.SystemWeb, Microsoft.Owin.Security.Cookies and the Google sign-in
// (not served here, see README), working over the real Microsoft.Owin: what the site signs in, signs
// out or challenges through IAuthenticationManager takes effect on the response as a cookie per
// authentication type, protected with MachineKey, and the ApplicationCookie is read back into
// HttpContext.User on every request. Google is a sign-in service: a challenge for it leads to a local
// page where the tester types the account that signs in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using Microsoft.AspNet.Identity;
using Microsoft.Owin;
using Microsoft.Owin.Security;

namespace System.Web
{
    public static class HttpContextBaseExtensions
    {
        private const string EnvironmentKey = "owin.Environment";

        // One OWIN environment per request, kept in HttpContext.Items, as the SystemWeb host does.
        public static IOwinContext GetOwinContext(this HttpContextBase context)
        {
            var environment = context.Items[EnvironmentKey] as IDictionary<string, object>;
            // With no environment stored yet, this stub creates one holding only
            // security.Authenticate, which reads the request's cookies. The SystemWeb host instead
            // fills a full OWIN environment in its pipeline and throws InvalidOperationException
            // when none is found.
            if (environment == null)
            {
                Func<string[], Action<IIdentity, IDictionary<string, string>, IDictionary<string, object>, object>, object, Task> authenticate =
                    (types, found, state) =>
                    {
                        foreach (var ticket in types.Select(type => LorroNix.Stubs.AuthenticationCookies.Read(context, type)).Where(t => t != null))
                        {
                            found(ticket.Item1, ticket.Item2.Dictionary, new Dictionary<string, object>(), state);
                        }
                        return Task.FromResult(0);
                    };
                environment = new Dictionary<string, object>(StringComparer.Ordinal) { ["security.Authenticate"] = authenticate };
                context.Items[EnvironmentKey] = environment;
            }
            return new OwinContext(environment);
        }

        public static IOwinContext GetOwinContext(this HttpRequestBase request) =>
            request.RequestContext.HttpContext.GetOwinContext();
    }
}

namespace LorroNix.Stubs
{
    public sealed class AuthenticationModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.BeginRequest += (sender, e) => GoogleStandIn.Serve(application);
            application.AuthenticateRequest += (sender, e) =>
            {
                // The ticket is never reissued, so it keeps the expiry set at sign-in. The cookie
                // middleware slides it by default, reissuing a ticket that is past half its
                // lifetime.
                var ticket = AuthenticationCookies.Read(new HttpContextWrapper(application.Context), DefaultAuthenticationTypes.ApplicationCookie);
                if (ticket != null) application.Context.User = new ClaimsPrincipal(ticket.Item1);
            };
            application.EndRequest += (sender, e) => Respond(new HttpContextWrapper(application.Context));
        }

        public void Dispose() { }

        private static void Respond(HttpContextBase context)
        {
            var authentication = context.Items.Contains("owin.Environment") ? context.GetOwinContext().Authentication : null;
            if (context.Response.StatusCode == 401)
            {
                var challenge = authentication?.AuthenticationResponseChallenge;
                context.Response.Redirect(challenge != null && challenge.AuthenticationTypes.Contains(GoogleStandIn.AuthenticationType)
                    ? GoogleStandIn.ChallengeUrl(challenge.Properties)
                    : VirtualPathUtility.ToAbsolute("~/Account/Login") + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl), false);
            }
            var revoke = authentication?.AuthenticationResponseRevoke;
            if (revoke != null)
            {
                foreach (var type in revoke.AuthenticationTypes.Length == 0 ? AuthenticationCookies.Types : revoke.AuthenticationTypes)
                {
                    AuthenticationCookies.Delete(context, type);
                }
            }
            var grant = authentication?.AuthenticationResponseGrant;
            if (grant != null)
            {
                foreach (var identity in grant.Principal.Identities)
                {
                    AuthenticationCookies.Write(context, identity, grant.Properties);
                }
            }
        }
    }

    internal static class AuthenticationCookies
    {
        public static readonly string[] Types = { DefaultAuthenticationTypes.ApplicationCookie, DefaultAuthenticationTypes.ExternalCookie };

        private static string CookieName(string type) => ".AspNet." + type;

        public static Tuple<ClaimsIdentity, AuthenticationProperties> Read(HttpContextBase context, string type)
        {
            var cookie = context.Request.Cookies[CookieName(type)];
            if (string.IsNullOrEmpty(cookie?.Value)) return null;
            try
            {
                var data = MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(cookie.Value), type);
                using (var reader = new BinaryReader(new MemoryStream(data)))
                {
                    var identity = new ClaimsIdentity(reader.ReadString(), reader.ReadString(), reader.ReadString());
                    for (int n = reader.ReadInt32(); n > 0; n--)
                    {
                        identity.AddClaim(new Claim(reader.ReadString(), reader.ReadString(), reader.ReadString(), reader.ReadString()));
                    }
                    var properties = new AuthenticationProperties();
                    for (int n = reader.ReadInt32(); n > 0; n--)
                    {
                        properties.Dictionary[reader.ReadString()] = reader.ReadString();
                    }
                    return properties.ExpiresUtc < DateTimeOffset.UtcNow ? null : Tuple.Create(identity, properties);
                }
            }
            catch (Exception)
            {
                // Tampered with, or protected under another machine key: no identity.
                return null;
            }
        }

        public static void Write(HttpContextBase context, ClaimsIdentity identity, AuthenticationProperties properties)
        {
            properties.IssuedUtc = properties.IssuedUtc ?? DateTimeOffset.UtcNow;
            properties.ExpiresUtc = properties.ExpiresUtc ?? properties.IssuedUtc.Value.AddDays(14);
            var data = new MemoryStream();
            using (var writer = new BinaryWriter(data))
            {
                writer.Write(identity.AuthenticationType);
                writer.Write(identity.NameClaimType);
                writer.Write(identity.RoleClaimType);
                writer.Write(identity.Claims.Count());
                foreach (var claim in identity.Claims)
                {
                    writer.Write(claim.Type);
                    writer.Write(claim.Value);
                    writer.Write(claim.ValueType);
                    writer.Write(claim.Issuer);
                }
                writer.Write(properties.Dictionary.Count);
                foreach (var item in properties.Dictionary)
                {
                    writer.Write(item.Key);
                    writer.Write(item.Value ?? "");
                }
            }
            var value = HttpServerUtility.UrlTokenEncode(MachineKey.Protect(data.ToArray(), identity.AuthenticationType));
            var cookie = new HttpCookie(CookieName(identity.AuthenticationType), value) { HttpOnly = true, Path = "/" };
            if (properties.IsPersistent) cookie.Expires = properties.ExpiresUtc.Value.UtcDateTime;
            context.Response.Cookies.Set(cookie);
        }

        public static void Delete(HttpContextBase context, string type) =>
            context.Response.Cookies.Set(new HttpCookie(CookieName(type), "") { HttpOnly = true, Path = "/", Expires = DateTime.UtcNow.AddDays(-1) });
    }

    // Stand-in for Google's sign-in page: GET shows a form for the account, POST issues the external
    // identity (provider key, e-mail, name, picture) in the ExternalCookie and returns to the
    // challenge's RedirectUri.
    internal static class GoogleStandIn
    {
        public const string AuthenticationType = "Google";
        private const string PagePath = "~/signin-google";

        public static string ChallengeUrl(AuthenticationProperties properties) =>
            VirtualPathUtility.ToAbsolute(PagePath) + "?state=" +
            HttpServerUtility.UrlTokenEncode(MachineKey.Protect(Encoding.UTF8.GetBytes(properties.RedirectUri ?? "/"), AuthenticationType));

        public static void Serve(HttpApplication application)
        {
            var request = application.Request;
            var response = application.Response;
            if (!string.Equals(request.Path, VirtualPathUtility.ToAbsolute(PagePath), StringComparison.OrdinalIgnoreCase)) return;
            application.CompleteRequest();
            string state = request["state"], redirectUri;
            try
            {
                redirectUri = Encoding.UTF8.GetString(MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(state), AuthenticationType));
            }
            catch (Exception)
            {
                response.StatusCode = 400;
                return;
            }
            var email = request.Form["email"]?.Trim();
            if (request.HttpMethod == "POST" && !string.IsNullOrEmpty(email))
            {
                // Google sends its own account id as the provider key, but here the key comes from
                // the address: the first 10 bytes of SHA-256 over the trimmed, lower-cased e-mail,
                // written as 20 hex digits. The same address in any letter case therefore always
                // gives the same key.
                var key = string.Concat(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(email.ToLowerInvariant())).Take(10).Select(b => b.ToString("x2")));
                var identity = new ClaimsIdentity(new[]
                {
                    new Claim(ClaimTypes.NameIdentifier, key, ClaimValueTypes.String, AuthenticationType),
                    new Claim(ClaimTypes.Email, email, ClaimValueTypes.String, AuthenticationType),
                    new Claim(ClaimTypes.Name, request.Form["name"]?.Trim() ?? "", ClaimValueTypes.String, AuthenticationType),
                    new Claim("picture", request.Form["picture"]?.Trim() ?? "", ClaimValueTypes.String, AuthenticationType)
                }, DefaultAuthenticationTypes.ExternalCookie);
                AuthenticationCookies.Write(new HttpContextWrapper(application.Context), identity, new AuthenticationProperties());
                response.Redirect(redirectUri, false);
                return;
            }
            response.ContentType = "text/html";
            response.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Google (stand-in)</title></head><body>" +
                "<h1>Google (stand-in)</h1><form method=\"post\"><input type=\"hidden\" name=\"state\" value=\"" + HttpUtility.HtmlAttributeEncode(state) + "\">" +
                "<p><label>E-mail <input type=\"email\" name=\"email\" required></label></p>" +
                "<p><label>Name <input name=\"name\"></label></p>" +
                "<p><label>Picture URL <input name=\"picture\"></label></p>" +
                "<p><button type=\"submit\">Sign in</button></p></form></body></html>");
        }
    }
}
