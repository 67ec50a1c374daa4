/*
 * Marks a class with a category name, an order value, and the version of the assembly that holds a
 * given type.
 */
using System;
using System.Reflection;

namespace Retro.Data.CustomAttribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RetroCategoryAttribute : Attribute
    {
        private string m_categoryName;
        private int m_order;
        private Version m_version;

        public string CategoryName
        {
            get
            {
                return m_categoryName;
            }
        }

        public int Order
        {
            get
            {
                return m_order;
            }
        }

        public Version Version
        {
            get
            {
                return m_version;
            }
        }

        public RetroCategoryAttribute(string categoryName, int order, Type type)
        {
            m_categoryName = categoryName;
            m_order = order;
            // The version is taken from the assembly of the type passed in, at the time the
            // attribute is constructed by reflection.
            m_version = type.Assembly.GetName().Version;
        }
    }
}
