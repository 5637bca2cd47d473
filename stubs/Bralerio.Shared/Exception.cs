// Stand-in for the maker's framework (Bralerio.AppServices.Exception): the exception that the MI bridges hand on.
namespace Bralerio.AppServices.Exception
{
    public class Exception : System.Exception
    {
        public Exception(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
