/*
 * Tags a property with a name and an order value, both fixed when the attribute is constructed.
 */
using System;
using Retro.Helper;

namespace Retro.Data.CustomAttribute
{
    /// <summary>
    /// Allowed only on properties, and by default once per property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RetroSoundAttribute : Attribute
    {
        private string m_name;
        private int m_order;

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public int Order
        {
            get
            {
                return m_order;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RetroSoundAttribute(string name, int order)
        {
            m_name = name;
            m_order = order;
        }
    }
}
