/*
 * RegisterAuth has an empty body, so calling it registers no authentication.
 */
namespace MvcApplication1
{
    public static class AuthConfig
    {
        public static void RegisterAuth()
        {
        }
    }
}
