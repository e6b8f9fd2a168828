/*
 * Builds SQLOLEDB connection strings from the server, the authentication mode and the credentials,
 * optionally adding a connect timeout and a database catalog.
 */
namespace Silver.Models.ViewModels;

public class ConnectionStringBuilderModel
{
    public string Server { get; set; }
    public bool IsWindowsAuthenticated { get; set; } = true;
    public string UserName { get; set; }
    public string Password { get; set; }
    public string DatabaseName { get; set; }

    public string BuildConnectionString(int timeout = 0)
    {
        if (IsWindowsAuthenticated)
        {
            // A timeout of 0 or less omits Connect Timeout; a timeout of 30 appends Connect
            // Timeout=30;.
            return $"Provider=SQLOLEDB;Data Source={Server};Integrated Security=SSPI;{(timeout > 0 ? $"Connect Timeout={timeout};" : "")}";
        }
        else
        {
            return $"Provider=SQLOLEDB;Data Source={Server};User ID={UserName};Password={Password};{(timeout > 0 ? $"Connect Timeout={timeout};" : "")}";
        }
    }
    public string BuildDatabaseConnectionString()
    {
        // Works because BuildConnectionString always ends with a semicolon, so Initial Catalog can
        // be appended directly; no timeout is passed here.
        return BuildConnectionString() + $"Initial Catalog={DatabaseName};";
    }

}
