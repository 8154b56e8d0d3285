/*
 * A minimal pair: /hello/{Name} binds the path segment to Name, and the route accepts any HTTP
 * verb.
 */
using ServiceStack;

namespace RalroLix.Backend.Service.ServiceModel
{
    [Route("/hello/{Name}")]
    public class Hello : IReturn<HelloResponse>
    {
        public string Name { get; set; }
    }

    public class HelloResponse
    {
        public string Result { get; set; }
    }
}
