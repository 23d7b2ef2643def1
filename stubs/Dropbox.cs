// Stand-in for Dropbox.Api (4.x style) and the DropboxCertHelper the program calls with it: a
// sign-in service in which no account is ever linked. The authorize page never hands back a
// token, and every call that would need a linked account fails, so the program takes its own
// not-linked paths.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Dropbox.Api.Auth.Routes;
using Dropbox.Api.Files;
using Dropbox.Api.Files.Routes;

namespace Dropbox.Api
{
    public static class DropboxCertHelper
    {
        /// <summary>
        /// Nothing here connects to Dropbox, so there is no certificate to pin.
        /// </summary>
        public static void InitializeCertPinning()
        {
        }
    }

    public enum OAuthResponseType
    {
        Token
    }

    public class OAuth2Response
    {
        public OAuth2Response(string accessToken, string uid)
        {
            AccessToken = accessToken;
            Uid = uid;
        }

        public string AccessToken { get; }
        public string Uid { get; }
    }

    public static class DropboxOAuth2Helper
    {
        /// <summary>
        /// There is no sign-in page to show: a blank page, which never redirects with a token.
        /// </summary>
        public static Uri GetAuthorizeUri(OAuthResponseType responseType, string clientId, Uri redirectUri)
        {
            return new Uri("about:blank");
        }

        /// <summary>
        /// Reads access_token and uid from a redirect's fragment ("#access_token=...&amp;uid=...").
        /// </summary>
        public static OAuth2Response ParseTokenFragment(Uri redirectedUri)
        {
            var values = new Dictionary<string, string>();
            foreach (var pair in redirectedUri.Fragment.TrimStart('#').Split('&'))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                if (parts.Length == 2)
                    values[parts[0]] = Uri.UnescapeDataString(parts[1]);
            }
            string token, uid;
            if (!values.TryGetValue("access_token", out token))
                throw new ArgumentException("The redirect carries no access token", "redirectedUri");
            values.TryGetValue("uid", out uid);
            return new OAuth2Response(token, uid);
        }
    }

    public class DropboxClient : IDisposable
    {
        public DropboxClient(string oauth2AccessToken)
        {
            Auth = new AuthUserRoutes();
            Files = new FilesUserRoutes();
        }

        public AuthUserRoutes Auth { get; }
        public FilesUserRoutes Files { get; }

        public void Dispose()
        {
        }

        internal static Task<T> NotLinked<T>()
        {
            return Task.FromException<T>(new InvalidOperationException("No Dropbox account is linked"));
        }
    }
}

namespace Dropbox.Api.Auth.Routes
{
    public class AuthUserRoutes
    {
        public Task TokenRevokeAsync()
        {
            return DropboxClient.NotLinked<object>();
        }
    }
}

namespace Dropbox.Api.Files
{
    public class Metadata
    {
        public bool IsDeleted { get; }
        public bool IsFolder { get; }
        public string Name { get; }
        public string PathDisplay { get; }
    }

    public class FileMetadata : Metadata
    {
    }

    public class FolderMetadata : Metadata
    {
    }

    public class ListFolderResult
    {
        public IList<Metadata> Entries { get; } = new List<Metadata>();
    }

    public class CreateFolderResult
    {
        public FolderMetadata Metadata { get; }
    }

    public class DeleteResult
    {
        public Metadata Metadata { get; }
    }

    public class WriteMode
    {
        public sealed class Overwrite : WriteMode
        {
            public static readonly Overwrite Instance = new Overwrite();
        }
    }
}

namespace Dropbox.Api.Files.Routes
{
    public class FilesUserRoutes
    {
        public Task<ListFolderResult> ListFolderAsync(string path)
        {
            return DropboxClient.NotLinked<ListFolderResult>();
        }

        public Task<CreateFolderResult> CreateFolderV2Async(string path)
        {
            return DropboxClient.NotLinked<CreateFolderResult>();
        }

        public Task<FileMetadata> UploadAsync(string path, WriteMode mode, Stream body)
        {
            return DropboxClient.NotLinked<FileMetadata>();
        }

        public Task<DeleteResult> DeleteV2Async(string path)
        {
            return DropboxClient.NotLinked<DeleteResult>();
        }
    }
}
