/*
 * Module-level attribute carrying a module name that ModuleName reads back.
 */
using System;

namespace Retro.Data.CustomAttribute
{
    /// <summary>
    /// Allowed only on modules, and by default once per module.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module)]
    public class RetroDllAttribute : Attribute
    {
        private string m_moduleName;
        
        public string ModuleName
        {
            get
            {
                return m_moduleName;
            }
        }

        public RetroDllAttribute(string moduleName)
        {
            m_moduleName = moduleName;
        }
    }
}
