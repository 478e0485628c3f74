/*
 * Lets a property grid expand an object and list its properties sorted by the integer each
 * property carries in an OrderAttribute. GetProperties reads the descriptors with the given
 * attribute filter, records one sort key per descriptor, sorts a copy of the list by those keys
 * and wraps the result in a new collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RoadBed.Calculations.Materials;
using OrderAttributes;
using System.Windows.Forms.Design;

namespace ExpandableConverters
{
    class OrderedPropertiesConverter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) 
        {
            return true; 
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            List<PropertyDescriptor> props = new List<PropertyDescriptor>(pdc.Count);
            Dictionary<PropertyDescriptor, int> orders = new Dictionary<PropertyDescriptor, int>();
            for(int i = 0; i<pdc.Count; ++i)
            {
                PropertyDescriptor currDesc = pdc[i];
                OrderAttribute attr = currDesc.Attributes[typeof(OrderAttribute)] as OrderAttribute;
                if (attr != null)
                {
                    orders.Add(currDesc, attr.GetOrder());
                }
                else
                {
                    // A property without an OrderAttribute sorts as 0, so it lands between
                    // negative and positive orders; e.g. orders 2, none, -1 come out as -1, none,
                    // 2.
                    orders.Add(currDesc, 0);
                }
                props.Add(pdc[i]);
            }
            Comparison<PropertyDescriptor> cmp = delegate(PropertyDescriptor x, PropertyDescriptor y)
            {
                return orders[x].CompareTo(orders[y]);            
            };
            // List.Sort is not stable, so properties sharing a key may come out in any order among
            // themselves.
            props.Sort(cmp);
            PropertyDescriptorCollection res = new PropertyDescriptorCollection(props.ToArray());
            return res;
        }
    }
    
}
