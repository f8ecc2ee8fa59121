using System;

namespace EvteNia.Libraries.AOPLibrary
{
    /// <summary>
    /// Base of the classes whose calls can be intercepted: every call from outside its context
    /// reaches the sink that AOPContextAttribute gives each object.
    /// </summary>
    [AOPContext]
    public class AOPBaseClass : ContextBoundObject
    {
    }
}
