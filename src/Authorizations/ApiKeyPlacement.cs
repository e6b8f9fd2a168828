/*
 * Where an API key is placed: in a request header or as a query parameter.
 */
namespace Silver.Models.Authorizations;
 
public enum ApiKeyPlacement
{
    Header,
    QueryParameter
}
