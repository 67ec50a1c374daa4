/*
 * Tags a method with a system menu event name, fixed at construction.
 */
using System;
using Retro.Helper;

namespace Retro.Data.CustomAttribute
{
    /// <summary>
    /// Allowed only on methods, and by default once per method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RetroSystemMenuEventAttribute : Attribute
    {
        private string m_eventName;

        public string EventName
        {
            get
            {
                return m_eventName;
            }
        }

        public RetroSystemMenuEventAttribute(string eventName)
        {
            m_eventName = eventName;
        }
    }
}
