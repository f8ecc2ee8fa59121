using System.Runtime.Remoting.Messaging;

namespace EvteNia.Libraries.AOPLibrary
{
    /// <summary>
    /// Base of the controllers: Begin runs before an intercepted call and End after it.
    /// </summary>
    public class AOPBaseController
    {
        public virtual void Begin(object o, IMessage msg) { }

        public virtual void End(object o, IMessage msg) { }
    }
}
