using System;
using System.Collections.Generic;

namespace EvteNia.Libraries.AOPLibrary
{
    /// <summary>
    /// Associates classes with the controllers that run around their calls.
    /// </summary>
    public static class AOPConfig
    {
        private class Assoc
        {
            public Type ControllerType;
            public RegExMethNameMatcher Matcher;
            public AOPBaseController Controller;
        }

        private static readonly Dictionary<Type, Assoc> assocs = new Dictionary<Type, Assoc>();

        public static void SetAssoc(Type classType, Type controllerType, RegExMethNameMatcher matcher)
        {
            lock (assocs)
                assocs[classType] = new Assoc { ControllerType = controllerType, Matcher = matcher };
        }

        /// <summary>
        /// The controller for a call of methodName on an object of classType, created when first
        /// needed; null when the class has no association or the matcher rejects the name.
        /// </summary>
        internal static AOPBaseController GetController(Type classType, string methodName)
        {
            lock (assocs)
            {
                Assoc assoc;
                if (!assocs.TryGetValue(classType, out assoc) || !assoc.Matcher.IsMatch(methodName))
                    return null;
                if (assoc.Controller == null)
                    assoc.Controller = (AOPBaseController)Activator.CreateInstance(assoc.ControllerType);
                return assoc.Controller;
            }
        }
    }
}
