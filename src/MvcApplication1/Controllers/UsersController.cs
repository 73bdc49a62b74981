/*
 * Web API endpoints for logging in and registering users through the instrument service.
 */
using MvcApplication1.Models;
using System.Net;
using System.Web.Http;

namespace MvcApplication1.Controllers
{
    public class UsersController : ApiController
    {
        InstrumentDetailService obj = new InstrumentDetailService();

        /// <summary>
        /// The id argument is not read; a null result from LogIn becomes a 401 response.
        /// </summary>
        public User Post(string id, User login)
        {
            User user = obj.LogIn(login.Email, login.Password);
            if (user == null)
                throw new HttpResponseException(HttpStatusCode.Unauthorized);
            return user;
        }

        public User Post(User user)
        {
            obj.AddUser(user);
            return user;
        }
    }
}
