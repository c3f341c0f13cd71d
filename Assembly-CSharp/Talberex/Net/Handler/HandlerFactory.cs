/*
 * Turns event names into handler class names and builds them by reflection, keeping one instance
 * per class name so that repeated events reuse it.
 */
using System;
using System.Collections.Generic;
using Flappy.Platform.Util;
using UnityEngine;


namespace Talberex.Net.Handler
{
    public class HandlerFactory<T>
    {
        private string _handlerNamespace = string.Empty;
        private string _handlerAssembly = string.Empty;
        private Dictionary<string, T> _handlers = new Dictionary<string, T>();

        public HandlerFactory(string handlerNamespace, string handlerAssembly)
        {
            _handlerNamespace = handlerNamespace;
            _handlerAssembly = handlerAssembly;
        }
        /// <summary>
        /// Only the text after the last dot names the class. For example, "Ui.Start" becomes
        /// "Talberex.Controller.Handler.StartHandler,Assembly-CSharp".
        /// </summary>
        public T Create(string evtID, string prefix = "", string postfix = "", string handlerStr= "Handler")
        {

            string fullname = prefix + evtID + postfix;
            int pos = fullname.LastIndexOf('.');
            // With prefix "Ui.", event "Start" and postfix "Tap", the full name is "Ui.StartTap",
            // pos points at the dot, and the name becomes "StartTap".
            string name = pos == -1 ? fullname : fullname.Substring(pos + 1);
            // The part after the comma names the assembly, in the form of an assembly-qualified
            // type name.
            string className = _handlerNamespace + "." + name + handlerStr + "," + _handlerAssembly;
           
            // Only the first request for a class name constructs an instance. Later calls return
            // that same object, so any state it holds carries over between events.
            if (!_handlers.ContainsKey(className))
            {
                _handlers.Add(className, ReflectionUtil.Create<T>(className));
            }
            return _handlers[className];
        }
    }
}
