/*
 * HTTP request methods; NotSet is the zero default value.
 */
namespace Uninstall.Utilites.HttpAPI
{
    /// <summary>
    ///     Method.
    ///     Http请求方式枚举
    /// </summary>
    public enum HttpMethod
    {
        NotSet,
        GET,
        POST,
        PATCH,
        DELETE
    }
}
