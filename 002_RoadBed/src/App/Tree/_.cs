/*
 * Holds configuration as a tree of named nodes, each with an optional text value, a list of
 * key/value attributes and a list of child nodes. Typed Add helpers turn numbers, dates, flags and
 * GUIDs into strings on new child nodes, and the matching Get helpers look those children up by
 * name and parse them back, with a default or null when the child is absent. Whole trees can be
 * written to and rebuilt from an XmlDocument or a binary stream; both walk the tree depth-first,
 * recursing into each child. Both lists start as null and are created on first use, so a null list
 * and an empty one mean the same thing. The RoadBed.Exceptions types form a small exception
 * hierarchy with no message or data of their own.
 */
using System.Globalization;

namespace App.Tree {
    internal sealed class ConfigNode {
        
        private const string EmptyValue = "Empty";
        private const string TrueValue = "True";
        private const string FalseValue = "False";
        private const int FormatVersion = 1;
        /// <summary>
        /// Null until the first child is added or Children is read; FindChild, WriteXml and
        /// SaveBinary treat null the same as an empty list.
        /// </summary>
        private System.Collections.Generic.List<ConfigNode> children;
        /// <summary>
        /// Same lazy rule as children: null means no attributes. Duplicate keys can be stored side
        /// by side.
        /// </summary>
        private System.Collections.Generic.List<ConfigNode.NodeAttribute> attributes;
        private string name;
        /// <summary>
        /// Null means the node has no text, which is different from an empty string: WriteXml and
        /// SaveBinary only emit text when this is not null, while the Value getter hides the
        /// difference.
        /// </summary>
        private string text;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ConfigNode(string nodeName) {
            // Bootstrap.TypeInitializer.Trigger is called before any field is assigned, in this
            // constructor and in every other constructor in the file.
            Bootstrap.TypeInitializer.Trigger();
            children = null;
            attributes = null;
            name = string.Empty;
            text = null;
            // A null nodeName is stored as given, overwriting the empty-string default set just
            // above.
            name = nodeName;
        }
        
        public string Name {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string result = name;
                return result;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                name = value;
            }
        }
        
        public string Value {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string result;
                // Reading never yields null, so the Get helpers can call Equals on the result
                // directly; a node holding no text reads as an empty string.
                result = text == null ? string.Empty : text;
                return result;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Assigning null brings back the "no text" state, so the node is written without a
                // text node or text record.
                text = value;
            }
        }
        
        public System.Collections.Generic.IEnumerable<ConfigNode> Children {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                System.Collections.Generic.IEnumerable<ConfigNode> result;
                // Reading the property allocates the list, so enumeration is never null; the
                // caller only gets IEnumerable and has to add children through AddChild.
                if ((children == null)) {
                    children = new System.Collections.Generic.List<ConfigNode>();
                }
                result = children;
                return result;
            }
        }
        
        public System.Collections.Generic.IEnumerable<ConfigNode.NodeAttribute> Attributes {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                System.Collections.Generic.IEnumerable<ConfigNode.NodeAttribute> result;
                if ((attributes == null)) {
                    attributes = new System.Collections.Generic.List<ConfigNode.NodeAttribute>();
                }
                result = attributes;
                return result;
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddEmpty(string nodeName) {
            ConfigNode node;
            node = AddChild(nodeName);
            // The stored text is whatever the lookup returns for its fixed key; IsEmpty and the
            // nullable readers compare against strings fetched through the same lookup with other
            // keys.
            node.Value = Localization.ResourceLookup.lty(878084);
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddChild(string nodeName) {
            ConfigNode node = new ConfigNode(nodeName);
            ConfigNode result;
            if ((children == null)) {
                children = new System.Collections.Generic.List<ConfigNode>();
            }
            children.Add(node);
            result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddString(string nodeName, string value) {
            ConfigNode node = AddChild(nodeName);
            node.Value = value;
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddDouble(string nodeName, double value) {
            ConfigNode node;
            node = AddChild(nodeName);
            // double.ToString uses the current culture, so under a comma-decimal culture 3.5
            // becomes "3,5" and is turned into "3.5" here. The stored text then parses under the
            // invariant culture in GetDouble.
            node.Value = value.ToString().Replace(',', '.');
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddNullableDouble(string nodeName, System.Nullable<double> value) {
            ConfigNode result;
            if (value.HasValue) {
                result = AddDouble(nodeName, value.Value);
            }
            else {
                result = AddEmpty(nodeName);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddInt(string nodeName, int value) {
            ConfigNode node = AddChild(nodeName);
            // Formatting uses the current culture and no format string; GetInt reads it back with
            // Convert.ToInt32, which also uses the current culture.
            node.Value = value.ToString();
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddNullableInt(string nodeName, System.Nullable<int> value) {
            ConfigNode result;
            if (value.HasValue) {
                result = AddInt(nodeName, value.Value);
            }
            else {
                result = AddEmpty(nodeName);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddUInt(string nodeName, uint value) {
            ConfigNode node = AddChild(nodeName);
            node.Value = value.ToString();
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddNullableUInt(string nodeName, System.Nullable<uint> value) {
            ConfigNode result;
            if (value.HasValue) {
                result = AddUInt(nodeName, value.Value);
            }
            else {
                result = AddEmpty(nodeName);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddLong(string nodeName, long value) {
            ConfigNode node = AddChild(nodeName);
            node.Value = value.ToString();
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddNullableLong(string nodeName, System.Nullable<long> value) {
            ConfigNode result;
            if (value.HasValue) {
                result = AddLong(nodeName, value.Value);
            }
            else {
                result = AddEmpty(nodeName);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddDateTime(string nodeName, System.DateTime value) {
            ConfigNode node = AddChild(nodeName);
            // The text depends on the current culture's date pattern. GetDateTime parses it with
            // Convert.ToDateTime under the culture active at read time, so reading it back relies
            // on a compatible culture.
            node.Value = value.ToString();
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddNullableDateTime(string nodeName, System.Nullable<System.DateTime> value) {
            ConfigNode result;
            if (value.HasValue) {
                result = AddDateTime(nodeName, value.Value);
            }
            else {
                result = AddEmpty(nodeName);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddBool(string nodeName, bool value) {
            ConfigNode node;
            node = AddChild(nodeName);
            // The true and false texts come from two different lookup keys; GetBool and
            // GetNullableBool compare against lookup results, without regard to case.
            node.Value = value ? Localization.ResourceLookup.lty(878112) : Localization.ResourceLookup.lty(878098);
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddNullableBool(string nodeName, System.Nullable<bool> value) {
            ConfigNode result;
            if (value.HasValue) {
                result = AddBool(nodeName, value.Value);
            }
            else {
                result = AddEmpty(nodeName);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode AddGuid(string nodeName, System.Guid value) {
            ConfigNode node = AddChild(nodeName);
            // Guid.ToString with no format gives the hyphenated 32-digit form, which the
            // Guid(string) constructor in GetGuid accepts.
            node.Value = value.ToString();
            ConfigNode result = node;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode.NodeAttribute AddAttribute(string attributeName, string attributeValue) {
            ConfigNode.NodeAttribute attribute;
            attribute = new ConfigNode.NodeAttribute(attributeName, attributeValue);
            ConfigNode.NodeAttribute result;
            if ((attributes == null)) {
                attributes = new System.Collections.Generic.List<ConfigNode.NodeAttribute>();
            }
            attributes.Add(attribute);
            result = attribute;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode FindChild(string nodeName) {
            if ((children != null)) {
                foreach (ConfigNode child in children) {
                    if ((nodeName == child.Name)) {
                        return child;
                    }
                }
            }
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigNode.NodeAttribute FindAttribute(string attributeName) {
            if ((attributes != null)) {
                foreach (ConfigNode.NodeAttribute attribute in attributes) {
                    if ((attributeName == attribute.Key)) {
                        return attribute;
                    }
                }
            }
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetString(string nodeName, string defaultValue) {
            ConfigNode node;
            string result;
            node = FindChild(nodeName);
            // A found node with no text yields an empty string, not defaultValue; the default
            // applies only when the child is missing.
            result = (node == null) ? defaultValue : node.Value;
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double GetDouble(string nodeName, double defaultValue) {
            ConfigNode node;
            double number;
            double result;
            node = FindChild(nodeName);
            if ((node == null)) {
                result = defaultValue;
            }
            else {
                // Invariant parsing comes first, so text written by AddDouble such as "3.5" gives
                // 3.5 in any culture. NumberStyles.Float allows a sign, decimal point, exponent
                // and surrounding whitespace, but no thousands separators.
                if (!double.TryParse(node.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
                    // Fallback when invariant parsing fails: dots are swapped for commas and the
                    // text is parsed with the current culture. If that also fails, double.Parse
                    // throws FormatException to the caller.
                    result = double.Parse(node.Value.Replace('.', ','));
                }
                else {
                    result = number;
                }
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Nullable<double> GetNullableDouble(string nodeName) {
            ConfigNode node;
            double number;
            // When the lookup check ltx(5040) returns true, the method returns null without
            // looking at the children.
            if (!Localization.ResourceLookup.ltx(5040)) {
                node = FindChild(nodeName);
                // A missing child, or text equal to the looked-up marker (ignoring case), gives
                // null. Any other text, including an empty string, goes on to parsing.
                if ((node != null) && !node.Value.Equals(Localization.ResourceLookup.lty(878124), System.StringComparison.InvariantCultureIgnoreCase)) {
                    // Same two-step parse as GetDouble: invariant culture first, then a
                    // comma-swapped current-culture parse that throws on failure.
                    if ((double.TryParse(node.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) == false)) {
                        return new System.Nullable<double>(double.Parse(node.Value.Replace('.', ',')));
                    }
                    return new System.Nullable<double>(number);
                }
            }
            return default(System.Nullable<double>);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetInt(string nodeName, int defaultValue) {
            ConfigNode node;
            int result;
            node = FindChild(nodeName);
            if ((node == null)) {
                result = defaultValue;
            }
            else {
                // Convert.ToInt32 parses with the current culture and throws FormatException or
                // OverflowException on bad text. Empty text from a node with no value is rejected,
                // not taken as 0.
                result = System.Convert.ToInt32(node.Value);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Nullable<int> GetNullableInt(string nodeName) {
            ConfigNode node;
            System.Nullable<int> result;
            System.Nullable<int> empty;
            node = FindChild(nodeName);
            if ((node == null)) {
                empty = default(System.Nullable<int>);
                result = empty;
            }
            else {
                // Only a text matching the looked-up marker, ignoring case, is read as null.
                // Everything else must be a valid integer or the conversion throws.
                if (node.Value.Equals(Localization.ResourceLookup.lty(878138), System.StringComparison.InvariantCultureIgnoreCase)) {
                    empty = default(System.Nullable<int>);
                    result = empty;
                }
                else {
                    result = new System.Nullable<int>(System.Convert.ToInt32(node.Value));
                }
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public long GetLong(string nodeName, long defaultValue) {
            ConfigNode node;
            long result;
            node = FindChild(nodeName);
            if ((node == null)) {
                result = defaultValue;
            }
            else {
                // Convert.ToInt64 throws on text that is not a whole number in range; the default
                // is used only when the child is absent.
                result = System.Convert.ToInt64(node.Value);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Nullable<long> GetNullableLong(string nodeName) {
            ConfigNode node;
            System.Nullable<long> result;
            System.Nullable<long> empty;
            node = FindChild(nodeName);
            if ((node == null)) {
                empty = default(System.Nullable<long>);
                result = empty;
            }
            else {
                // Marker test as in GetNullableInt, ignoring case, before the Int64 conversion.
                if (node.Value.Equals(Localization.ResourceLookup.lty(878152), System.StringComparison.InvariantCultureIgnoreCase)) {
                    empty = default(System.Nullable<long>);
                    result = empty;
                }
                else {
                    result = new System.Nullable<long>(System.Convert.ToInt64(node.Value));
                }
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint GetUInt(string nodeName, uint defaultValue) {
            ConfigNode node;
            uint result;
            node = FindChild(nodeName);
            if ((node == null)) {
                result = defaultValue;
            }
            else {
                // Negative text such as "-1" makes Convert.ToUInt32 throw OverflowException, so a
                // stored uint field needs text written by AddUInt or another non-negative number.
                result = System.Convert.ToUInt32(node.Value);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Nullable<uint> GetNullableUInt(string nodeName) {
            ConfigNode node;
            System.Nullable<uint> result;
            System.Nullable<uint> empty;
            node = FindChild(nodeName);
            if ((node == null)) {
                empty = default(System.Nullable<uint>);
                result = empty;
            }
            else {
                // Marker test as in GetNullableInt, ignoring case, before the UInt32 conversion.
                if (node.Value.Equals(Localization.ResourceLookup.lty(878166), System.StringComparison.InvariantCultureIgnoreCase)) {
                    empty = default(System.Nullable<uint>);
                    result = empty;
                }
                else {
                    result = new System.Nullable<uint>(System.Convert.ToUInt32(node.Value));
                }
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool GetBool(string nodeName, bool defaultValue) {
            ConfigNode node;
            bool result;
            node = FindChild(nodeName);
            if ((node == null)) {
                result = defaultValue;
            }
            else {
                // Only a case-insensitive match with the looked-up string gives true. Any other
                // text, including an empty value or the AddEmpty marker, reads as false, not as
                // the default.
                if (node.Value.Equals(Localization.ResourceLookup.lty(878180), System.StringComparison.InvariantCultureIgnoreCase)) {
                    result = true;
                }
                else {
                    result = false;
                }
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Nullable<bool> GetNullableBool(string nodeName) {
            ConfigNode node;
            // When the lookup check ltx(5044) is true, the result is null without consulting the
            // children.
            if (!Localization.ResourceLookup.ltx(5044)) {
                node = FindChild(nodeName);
                // A missing child or a value equal to the first looked-up marker gives null. Any
                // other text becomes true only if it matches the second looked-up string, ignoring
                // case, and false otherwise.
                if ((node != null) && (node.Value.Equals(Localization.ResourceLookup.lty(878192), System.StringComparison.InvariantCultureIgnoreCase) == false)) {
                    return new System.Nullable<bool>(node.Value.Equals(Localization.ResourceLookup.lty(878206), System.StringComparison.InvariantCultureIgnoreCase));
                }
            }
            return default(System.Nullable<bool>);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.DateTime GetDateTime(string nodeName, System.DateTime defaultValue) {
            ConfigNode node;
            System.DateTime result;
            node = FindChild(nodeName);
            if ((node == null)) {
                result = defaultValue;
            }
            else {
                // Convert.ToDateTime uses the current culture's patterns and throws
                // FormatException on text it cannot read; see AddDateTime about culture.
                result = System.Convert.ToDateTime(node.Value);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Nullable<System.DateTime> GetNullableDateTime(string nodeName) {
            ConfigNode node;
            System.Nullable<System.DateTime> result;
            System.Nullable<System.DateTime> empty;
            node = FindChild(nodeName);
            if ((node == null)) {
                empty = default(System.Nullable<System.DateTime>);
                result = empty;
            }
            else {
                // Marker test as in GetNullableInt, ignoring case, before the date conversion.
                if (node.Value.Equals(Localization.ResourceLookup.lty(878218), System.StringComparison.InvariantCultureIgnoreCase)) {
                    empty = default(System.Nullable<System.DateTime>);
                    result = empty;
                }
                else {
                    result = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(node.Value));
                }
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Guid GetGuid(string nodeName, System.Guid defaultValue) {
            ConfigNode node;
            System.Guid result;
            node = FindChild(nodeName);
            if ((node == null)) {
                result = defaultValue;
            }
            else {
                // The Guid constructor throws FormatException for text that is not a recognised
                // GUID layout, including empty text.
                result = new System.Guid(node.Value);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsEmpty(string nodeName) {
            ConfigNode node;
            bool result;
            node = FindChild(nodeName);
            // A missing child counts as empty. A present child counts as empty only when its text
            // equals the looked-up marker, ignoring case; a blank value does not.
            if ((node == null)) {
                result = true;
            }
            else {
                result = node.Value.Equals(Localization.ResourceLookup.lty(878232), System.StringComparison.InvariantCultureIgnoreCase);
            }
            return result;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void WriteXml(System.Xml.XmlDocument document, System.Xml.XmlElement parent) {
            // When the lookup check ltx(5048) is true nothing is written, for this node and for
            // its whole subtree.
            if (Localization.ResourceLookup.ltx(5048)) {
            }
            else {
                // CreateElement rejects a Name that is not a valid XML name, so every node in the
                // tree needs a usable element name before export.
                System.Xml.XmlElement element = document.CreateElement(Name);
                if ((attributes != null)) {
                    foreach (ConfigNode.NodeAttribute attribute in attributes) {
                        // SetAttribute overwrites on a repeated key, so with duplicate attribute
                        // keys the last value written survives.
                        element.SetAttribute(attribute.Key, attribute.Value);
                    }
                }
                System.Xml.XmlText textNode;
                // Text is appended before the child elements, so on re-reading the text node comes
                // first among the child nodes.
                if ((text != null)) {
                    textNode = document.CreateTextNode(text);
                    element.AppendChild(textNode);
                }
                if ((children != null)) {
                    foreach (ConfigNode child in children) {
                        // Each child builds and attaches its own element under this one,
                        // depth-first, keeping list order.
                        child.WriteXml(document, element);
                    }
                }
                // The element is attached only after its attributes, text and children are in
                // place.
                parent.AppendChild(element);
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ReadXml(System.Xml.XmlDocument document, System.Xml.XmlElement element) {
            // The body runs only when the lookup check ltx(5052) is true; otherwise the node is
            // left as it was.
            if (Localization.ResourceLookup.ltx(5052)) {
                // Existing attributes are cleared only when the element carries attributes, so an
                // attribute-less element leaves the node's old attributes in place.
                if ((element.Attributes.Count > 0)) {
                    if ((attributes == null)) {
                        attributes = new System.Collections.Generic.List<ConfigNode.NodeAttribute>();
                    }
                    else {
                        attributes.Clear();
                    }
                    int i = 0;
                    while ((i < element.Attributes.Count)) {
                        System.Xml.XmlAttribute xmlAttribute = element.Attributes[i];
                        attributes.Add(new ConfigNode.NodeAttribute(xmlAttribute.Name, xmlAttribute.Value));
                        i = (i + 1);
                    }
                }
                System.Xml.XmlNodeList nodeList = element.ChildNodes;
                // The same applies to children: they are replaced only when the element has child
                // nodes of any kind.
                if ((nodeList.Count > 0)) {
                    if ((children == null)) {
                        children = new System.Collections.Generic.List<ConfigNode>();
                    }
                    else {
                        children.Clear();
                    }
                    int j = 0;
                    while ((j < nodeList.Count)) {
                        System.Xml.XmlNode xmlNode = nodeList[j];
                        switch (xmlNode.NodeType) {
                            case System.Xml.XmlNodeType.Element:
                                ConfigNode child;
                                // The child takes its name from the XML element before reading its
                                // content; ReadXml itself never changes this node's Name.
                                child = new ConfigNode(xmlNode.Name);
                                child.ReadXml(document, ((System.Xml.XmlElement) (xmlNode)));
                                children.Add(child);
                                break;
                            case System.Xml.XmlNodeType.Text:
                            case System.Xml.XmlNodeType.CDATA:
                                // Text and CDATA both set the value, and a later one overwrites an
                                // earlier one, so with mixed content only the last text segment is
                                // kept. Comments and whitespace-only node types fall through the
                                // switch and are ignored.
                                text = xmlNode.Value;
                                break;
                        }
                        j = (j + 1);
                    }
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SaveBinary(System.IO.Stream stream) {
            // When the lookup check ltx(5056) is true nothing is written for this node or its
            // subtree.
            if (Localization.ResourceLookup.ltx(5056)) {
            }
            else {
                // A new writer is made on each call and is not disposed, so the stream stays open
                // for the caller and for the recursive calls on children.
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.UTF8);
                // Record layout: Int32 version 1, length-prefixed UTF-8 name, Int32 attribute
                // count with key/value string pairs, a Boolean text flag with the text when set,
                // then Int32 child count and each child's full record. A node "A" with text "x"
                // and nothing else takes 4+2+4+1+2+4 = 17 bytes.
                writer.Write(1);
                // BinaryWriter.Write throws ArgumentNullException for a null string, so Name and
                // every attribute key and value must be non-null here.
                writer.Write(Name);
                if ((attributes != null)) {
                    writer.Write(attributes.Count);
                    foreach (ConfigNode.NodeAttribute attribute in attributes) {
                        writer.Write(attribute.Key);
                        writer.Write(attribute.Value);
                    }
                }
                else {
                    writer.Write(0);
                }
                if ((text != null)) {
                    writer.Write(true);
                    writer.Write(text);
                }
                else {
                    writer.Write(false);
                }
                if ((children != null)) {
                    writer.Write(children.Count);
                    foreach (ConfigNode child in children) {
                        // Children are written through their own writers straight after this
                        // node's child count, which is the order LoadBinary reads them back in.
                        child.SaveBinary(stream);
                    }
                }
                else {
                    writer.Write(0);
                }
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadBinary(System.IO.Stream stream) {
            // The body runs only when the lookup check ltx(5060) is true; otherwise the node and
            // the stream position are left untouched.
            if (Localization.ResourceLookup.ltx(5060)) {
                if ((attributes != null)) {
                    attributes.Clear();
                }
                if ((children != null)) {
                    children.Clear();
                }
                System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, System.Text.Encoding.UTF8);
                // The version number is read so the reader moves past it; nothing in this method
                // branches on its value.
                int version = reader.ReadInt32();
                Name = reader.ReadString();
                // A zero or negative count reads no attribute pairs. The pairs go through
                // AddAttribute, which recreates the list if it was null.
                int count = reader.ReadInt32();
                if ((count > 0)) {
                    for (int i = 0; (i < count); i = (i + 1)) {
                        string attributeName = reader.ReadString();
                        string attributeValue = reader.ReadString();
                        AddAttribute(attributeName, attributeValue);
                    }
                }
                bool hasText = reader.ReadBoolean();
                // When the flag is false the field is not reset, so text held before the load
                // survives.
                if ((hasText == true)) {
                    text = reader.ReadString();
                }
                count = reader.ReadInt32();
                if ((count > 0)) {
                    for (int i = 0; (i < count); i = (i + 1)) {
                        ConfigNode child;
                        // The child starts with an empty name and gets its real one from its own
                        // record inside the recursive LoadBinary. A truncated stream ends the load
                        // with BinaryReader's EndOfStreamException.
                        child = AddChild(string.Empty);
                        child.LoadBinary(stream);
                    }
                }
            }
        }
        
        /// <summary>
        /// A plain mutable key/value pair. Instances are only created inside ConfigNode, but
        /// callers can change Key and Value afterwards through the public setters.
        /// </summary>
        public sealed class NodeAttribute {
            
            private string key;
            private string value;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal NodeAttribute(string attributeKey, string attributeValue) {
                Bootstrap.TypeInitializer.Trigger();
                key = string.Empty;
                value = string.Empty;
                key = attributeKey;
                value = attributeValue;
            }
            
            public string Key {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    string result = key;
                    return result;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    key = value;
                }
            }
            
            public string Value {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    string result = this.value;
                    return result;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set {
                    this.value = value;
                }
            }
        }
    }
}
namespace RoadBed.Exceptions {
    
    
    /// <summary>
    /// Root of the RoadBed exception types, so one catch of this type also handles the three
    /// subclasses below. None of them takes a message or inner exception.
    /// </summary>
    public class RoadBedException : System.Exception {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RoadBedException() {
            Bootstrap.TypeInitializer.Trigger();
        }
    }
    
    /// <summary>
    /// Subclass with no members beyond its constructor; only its type tells it apart from the other
    /// RoadBedException cases.
    /// </summary>
    public class WrongFormatException : RoadBedException {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WrongFormatException() {
            Bootstrap.TypeInitializer.Trigger();
        }
    }
    
    /// <summary>
    /// Subclass with no members beyond its constructor, like WrongFormatException.
    /// </summary>
    public class WrongSignatureException : RoadBedException {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WrongSignatureException() {
            Bootstrap.TypeInitializer.Trigger();
        }
    }
    
    /// <summary>
    /// Subclass with no members beyond its constructor, like WrongFormatException.
    /// </summary>
    public class WrongVersionException : RoadBedException {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WrongVersionException() {
            Bootstrap.TypeInitializer.Trigger();
        }
    }
}
