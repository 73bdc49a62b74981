using MvcApplication1.Models;
using System.Net;
using System.Web.Http;

namespace MvcApplication1.Controllers
{
    public class UsersController : ApiController
    {
        Class1 obj = new Class1();

        public User Get(string email, string password)
        {
            User user = obj.LogIn(email, password);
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
