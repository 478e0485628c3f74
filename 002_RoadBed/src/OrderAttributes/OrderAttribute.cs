/*
 * Marks a property with an integer sort key that OrderedPropertiesConverter reads through GetOrder
 * to order expanded properties.
 */
using System;

namespace OrderAttributes
{
    [AttributeUsage(AttributeTargets.Property)]
    class OrderAttribute : Attribute
    {
        public OrderAttribute(int val) 
        { 
            this.order = val; 
        }

        public int GetOrder() 
        { 
            return order; 
        }

        private int order = -1;
    }
}
