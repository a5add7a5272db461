/*
 * Implements the rules list as a thin wrapper over an untyped ArrayList, offering add, delete,
 * clear, count and indexed read. It also defines an attribute that records a type name on an
 * interface.
 */
using System;
using System.Collections;


using System.Runtime.InteropServices;

using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Impl;

namespace Intuit.Payroll.Rules.Util
{
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("57D4A8EE-E4B3-3F2E-9FF3-DDDE95099B25")]        
    public class RulesList : IRulesList
    {
         private ArrayList m_items = new ArrayList();

        #region Constructors

        public RulesList() 
        {
        }


        #endregion //Constructors

        #region IList Members
        /// <summary>
        /// Returns the zero-based index where the value was stored; null values and duplicates are
        /// accepted.
        /// </summary>
        public virtual int Add(object value)
        {
            return m_items.Add(value);
        }


        /// <summary>
        /// Removing an item shifts later items down by one. An index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException, and so does passing such an index to Item.
        /// </summary>
        public virtual void Delete(int index)
        {
            m_items.RemoveAt(index);
        }

        public virtual void Clear()
        {
            m_items.Clear();
        }

        #endregion

        #region ICollection Members


        public int Count
        {
            get{ return m_items.Count; }
        }

     
        #endregion

        #region IRulesList Members

        public object Item(int index)
        {
            return this.m_items[index];
        }

        #endregion
    }


    /// <summary>
    /// sets the type name implementing this interface
    /// </summary>
    [ComVisible(false)]
    [AttributeUsage(AttributeTargets.Interface,AllowMultiple=false)]
    public sealed class ImplementationTypeNameAttribute : Attribute
    {
		private string typeName;

		/// <summary>
		/// Stores the name as given; AttributeUsage allows it only on interfaces, once per
		/// interface.
		/// </summary>
		public ImplementationTypeNameAttribute(string typeName)
		{
			this.typeName = typeName;
		}


		public string TypeName
		{
			get	{ return this.typeName;	}
		}

	}

}
