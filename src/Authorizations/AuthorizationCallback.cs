/*
 * Builds the absolute callback URL by resolving the fixed relative route against an absolute
 * application base URI.
 */
using System;

namespace Silver.Models.Authorizations;

public static class AuthorizationCallback
{
    public const string Route = "api/authorizations/callback";

    public static string GetUri(string applicationBaseUri)
        => new Uri(new Uri(applicationBaseUri, UriKind.Absolute), Route).AbsoluteUri;
}
