/*
 * Attaches an interceptor to each object of a class carrying this attribute: the context gives
 * every such object its own AOPSink, which asks AOPConfig for a controller by the object's runtime
 * type and the called method's name. With a controller, Begin runs before the call goes down the
 * sink chain and End after; otherwise the call passes straight through.
 */
using System;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace EvteNia.Libraries.AOPLibrary
{
    /// <summary>
    /// Puts each AOPBaseClass object in a context that gives it an AOPSink.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class AOPContextAttribute : ContextAttribute, IContributeObjectSink
    {
        public AOPContextAttribute() : base("AOPContext") { }

        public IMessageSink GetObjectSink(MarshalByRefObject obj, IMessageSink nextSink)
        {
            return new AOPSink(obj, nextSink);
        }
    }

    /// <summary>
    /// Runs the associated controller's Begin and End around each call on its object.
    /// </summary>
    internal class AOPSink : IMessageSink
    {
        private readonly MarshalByRefObject obj;

        public AOPSink(MarshalByRefObject obj, IMessageSink nextSink)
        {
            this.obj = obj;
            NextSink = nextSink;
        }

        public IMessageSink NextSink { get; }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            // Keyed by the exact runtime type, so a subclass needs its own association.
            var controller = AOPConfig.GetController(obj.GetType(), ((IMethodMessage)msg).MethodName);
            if (controller == null)
                return NextSink.SyncProcessMessage(msg);
            controller.Begin(obj, msg);
            var reply = NextSink.SyncProcessMessage(msg);
            // End receives the reply message rather than the call message.
            controller.End(obj, reply);
            return reply;
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            // Asynchronous calls skip the controller entirely.
            return NextSink.AsyncProcessMessage(msg, replySink);
        }
    }
}
