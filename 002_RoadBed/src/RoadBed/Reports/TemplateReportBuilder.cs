/*
 * Fills a zipped document template with report data and writes the result as a new archive.
 * Execute first has the subclass fill the default context and the named section contexts through
 * InitalizeValues, then CopyWithProcessing copies every file entry of the template. Before
 * copying, DoContextsLookupForRelationships scans content.xml for embedded object directories that
 * sit inside repeated sections, so that those directories are written once per section context and
 * meta.xml gets matching entries. Entries named content are rewritten in memory: DoReplaceValues
 * removes, repeats or conditions sections and fills iterator tables, and Replace substitutes keyed
 * values as XML-escaped text. Nested .cls entries are opened as archives of their own and
 * processed recursively into the same output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.IO;
using System.Text.RegularExpressions;

namespace RoadBed.Reports
{
    public abstract partial class TemplateReportBuilder
    {
        /// <summary>
        /// Plain key-to-text map that Replace reads from. AppendValue overwrites an existing key,
        /// so the last value written for a key wins.
        /// </summary>
        protected class ValuesContainer
        {
            private Dictionary<string, string> values = new Dictionary<string, string>();
            
            public void Clear()
            {
                values.Clear();
            }
            
            public void AppendValue(string key, string value)
            {
                values[key] = value;
            }
            
            public bool TryGetValue(string key, out string value)
            {
                return values.TryGetValue(key, out value);
            }
            
            /// <summary>
            /// Virtual so that row-based containers can report emptiness by their stored rows
            /// rather than by the values currently loaded.
            /// </summary>
            public virtual bool IsEmpty
            {
                get
                {
                    return values.Count == 0;
                }
            }
        }
        
        /// <summary>
        /// Container whose values change per row: Init loads the first row and DoNext each
        /// following one, and both return false once no row is left; Traverse relies on this to
        /// emit one table row per step.
        /// </summary>
        protected abstract class RepeatValuesContainer : ValuesContainer
        {
            public abstract bool Init();
            public abstract bool DoNext();
        }
        
        /// <summary>
        /// Table rows held as string arrays aligned with a fixed key list; on each step the current
        /// row is copied into the inherited map so that Replace can find values by key. Example:
        /// keys {"a","b"} with rows {"1","2"} and {"3","4"} give a=1, b=2 after Init and a=3, b=4
        /// after one DoNext.
        /// </summary>
        protected class SimpleRepeatContainer : RepeatValuesContainer
        {
            /// <summary>
            /// capacity only presizes the row list; the keys array is kept as given and fixes the
            /// width of every row added later.
            /// </summary>
            public SimpleRepeatContainer(string[] keys, int capacity)
            {
                this.keys = keys;
                this.values = new List<string[]>(capacity);
            }
            
            public void AppendValues(string[] values)
            {
                // Each row must supply exactly one value per key, because DoNext pairs them by
                // index.
                if (values.Length != this.keys.Length)
                {
                    throw new ArgumentOutOfRangeException();
                }
                
                this.values.Add(values);
            }
            
            /// <summary>
            /// Starting at -1 lets the increment in DoNext land on row 0, so Init returns false at
            /// once for a table without rows.
            /// </summary>
            public override bool Init()
            {
                currentIndex = -1;
                return DoNext();
            }
            
            /// <summary>
            /// Moves to the next row and reloads the map from it. Past the last row it returns
            /// false and leaves the previous row's values loaded, because Clear only runs after the
            /// bounds check.
            /// </summary>
            public override bool DoNext()
            {
                ++currentIndex;
                if (currentIndex >= values.Count)
                {
                    return false;
                }
                
                Clear();
                string[] data = values[currentIndex];
                for (int i = 0; i < keys.Length; i++)
                {
                    AppendValue(keys[i], data[i]);
                }
                
                return true;
            }
            
            /// <summary>
            /// Reorders the stored rows in place; rows are read by index, so sort before Init to
            /// iterate in the new order.
            /// </summary>
            public void Sort(IComparer<string[]> comparer)
            {
                values.Sort(comparer);
            }
            
            /// <summary>
            /// Counts stored rows instead of loaded values. Before Init the inherited map is still
            /// empty, and DoReplaceValues checks IsEmpty before it calls Traverse.
            /// </summary>
            public override bool IsEmpty
            {
                get { return this.values == null || this.values.Count == 0; }
            }
            
            private int currentIndex = 0;
            private string[] keys = null;
            private List<string[]> values = null;
        }
        
        /// <summary>
        /// Data for one scope of the template: plain values for Replace, named tables for iterator
        /// elements, and named booleans that keep or drop conditional sections. The default context
        /// covers the whole document, and each element of a Contexts array gives one repetition of
        /// a named section.
        /// </summary>
        protected class Context
        {
            public Context()
            {
                this.values = new ValuesContainer();
                this.conditions = new Dictionary<string, bool>();
                this.tables = new Dictionary<string, ValuesContainer>();
            }
            
            public ValuesContainer Values
            {
                get
                {
                    return values;
                }
            }
            
            public Dictionary<string, ValuesContainer> Tables
            {
                get
                {
                    return tables;
                }
            }
            
            public Dictionary<string, bool> Conditions
            {
                get
                {
                    return conditions;
                }
            }
            
            /// <summary>
            /// Empties values, tables and conditions together, so a reused context carries nothing
            /// over.
            /// </summary>
            public void Clear()
            {
                values.Clear();
                tables.Clear();
                conditions.Clear();
            }
            
            private ValuesContainer values;
            private Dictionary<string, bool> conditions;
            private Dictionary<string, ValuesContainer> tables;
        }
        
        /// <summary>
        /// Expands the row template of an iterator element. Children are searched from the last one
        /// backwards, so the last child named table_row is used and only that one is expanded.
        /// </summary>
        private void Traverse(XmlNode node, RepeatValuesContainer values)
        {
            for (int k = node.ChildNodes.Count - 1; k >= 0; k--)
            {
                XmlNode child = node.ChildNodes[k];
                if (child.LocalName.Equals("table_row", StringComparison.InvariantCultureIgnoreCase))
                {
                    // With no rows, the template row stays untouched in place.
                    if (values.Init())
                    {
                        do
                        {
                            // The clone is taken before Replace so that the next row starts from
                            // the unfilled template markup.
                            XmlNode child2 = child.CloneNode(true);
                            Replace(child, values);
                            // The first filled row is already a child of node, so AppendChild
                            // moves it to the end; each later clone is appended after it. Rows
                            // keep data order and end up after all other children, and the clone
                            // left over when DoNext returns false is never attached.
                            node.AppendChild(child);
                            child = child2;
                        }
                        while (values.DoNext());
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Walks the element children of root and applies the context: echo elements can carry
        /// section markers that remove the node, repeat it per context or keep it; iterator
        /// elements are filled from a table; all other elements are descended with the same
        /// context. Removals are collected and done after the loop so that the child index stays
        /// valid during the walk.
        /// </summary>
        private void DoReplaceValues(Context context, XmlNode root)
        {
            if(root.HasChildNodes)
            {
                List<XmlNode> nodesForRemove = null;
                for (int j = 0; j < root.ChildNodes.Count; j++)
                {
                    Context currentContext = context;
                    XmlNode curNode = root.ChildNodes[j];

                    if (curNode.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }

                    // --- section processing ---------------
                    bool doRemove = false;
                    // contexts, doRemove and section_name are set inside the delegate below and
                    // read after it; when one echo element holds several section markers, the last
                    // one handled decides.
                    Context[] contexts = null; 
                    string section_name = string.Empty;

                    if (curNode.LocalName.Equals(echo_tag, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Each echo_variable match is either removed or kept. A section marker
                        // whose name has a condition or a context array is removed; other matches,
                        // and section markers with neither, stay as written.
                        curNode.InnerXml = Regex.Replace(curNode.InnerXml,
                                                         echo_variable,
                                                         delegate(Match match)
                                                         {
                                                             bool condition;
                                                             string key = Regex.Replace(match.Value, echo_substitution_regex, string.Empty);
                                                             if (Regex.IsMatch(key, section_gen_startexp))
                                                             {
                                                                 // Trims ten leading and two trailing characters from
                                                                 // the cleaned marker to leave the section name.
                                                                 key = key.Substring(10, key.Length - 12);
                                                                 section_name = key;
                                                                 if (!this.contexts.TryGetValue(key, out contexts))
                                                                 {
                                                                     contexts = null;
                                                                 }

                                                                 // A false condition removes the node and discards
                                                                 // any contexts; a true condition leaves the context
                                                                 // lookup result as it is.
                                                                 if (currentContext.Conditions.TryGetValue(key, out condition))
                                                                 {
                                                                     doRemove = !condition;
                                                                     if (doRemove)
                                                                     {
                                                                         contexts = null;
                                                                     }
                                                                 }
                                                                 else if (contexts == null)
                                                                 {
                                                                     return match.Value;
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 return match.Value;
                                                             }
                                                             
                                                             return string.Empty;
                                                         });
                    }

                    // ---  processing related section ---
                    if(doRemove)
                    {
                        if(nodesForRemove == null)
                        {
                            nodesForRemove = new List<XmlNode>();
                        }
                        nodesForRemove.Add(curNode);
                        continue;
                    } 
                    else if(contexts != null)
                    { 
                        // A section registered with an empty context array produces no output, so
                        // its node is removed.
                        if(contexts.Length == 0)
                        {
                            if(nodesForRemove == null)
                            {
                                nodesForRemove = new List<XmlNode>();
                            }
                            nodesForRemove.Add(curNode);
                        }
                        else
                        {
                            // Each context gets its own copy of the node: the first n-1 copies are
                            // clones inserted before the original, and the last context reuses the
                            // original. Example with three contexts: clones for i=0 and i=1 go
                            // before the node and the original becomes i=2, so the copies appear
                            // in context order.
                            for (int i = 0; i < contexts.Length; i++)
                            {
                                XmlNode elem = curNode;
                                if (i < contexts.Length - 1)
                                {
                                    elem = root.InsertBefore(curNode.CloneNode(true), curNode);
                                    // Inserting before curNode shifts it one place later, so j
                                    // follows it; the outer loop's increment then steps past the
                                    // original.
                                    j++;
                                }
                                // Object links in this copy are rewritten through namespace_format
                                // with the link group, the section name and the index i, so each
                                // copy refers to its own index.
                                elem.InnerXml = Regex.Replace(elem.InnerXml,
                                                              object_link_repexp,
                                                              delegate(Match match)
                                                              {
                                                                  return string.Format(namespace_format, match.Groups[1].Value, section_name, i);
                                                              });
                                // Nested sections and iterators in the copy are resolved with this
                                // context before its values are substituted; keys it lacks stay in
                                // place for the later pass with the default context.
                                DoReplaceValues(contexts[i], elem);
                                Replace(elem, contexts[i].Values);
                            }
                        }
                    }
                    else {
                        // Only the first iterator_columns child is examined; its marker names the
                        // table that fills the iterator.
                        if (curNode.LocalName.Equals(iterator_tag, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // --- iterator processing ------------
                            for (int i = 0; i < curNode.ChildNodes.Count; i++)
                            {
                                XmlNode columns = curNode.ChildNodes[i];
                                if (columns.LocalName.Equals(iterator_columns_tag, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    Match match = Regex.Match(columns.InnerXml, columns_regex);

                                    if (match.Success)
                                    {
                                        string source = Regex.Replace(match.Value, columns_echo_varible, string.Empty);
                                        if (Regex.IsMatch(source, columns_genstartexp))
                                        {
                                            // The columns child is removed as soon as its marker
                                            // is recognized, whether or not the context holds that
                                            // table.
                                            curNode.RemoveChild(columns);
                                            
                                            // Trims eight leading and two trailing characters to
                                            // get the table name.
                                            string table_name = source.Substring(8, source.Length - 10);
                                            ValuesContainer container;
                                            if (currentContext.Tables.TryGetValue(table_name, out container))
                                            {
                                                // An empty table removes the whole iterator element.
                                                if (container.IsEmpty)
                                                {
                                                    if(nodesForRemove == null)
                                                    {
                                                        nodesForRemove = new List<XmlNode>();
                                                    }
                                                    nodesForRemove.Add(curNode);
                                                }
                                                else
                                                {
                                                    RepeatValuesContainer rows = container as RepeatValuesContainer;
                                                    // A non-repeating container fills the iterator once;
                                                    // a repeating one expands the row template once per
                                                    // row.
                                                    if (rows == null)
                                                    {
                                                        Replace(curNode, container);
                                                    }
                                                    else
                                                    {
                                                        Traverse(curNode, rows);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Everything else, including echo elements whose markers selected no
                            // section, is descended with the same context.
                            DoReplaceValues(currentContext, curNode);
                        }
                    }
                }

                // Removing only after the walk keeps the positions in the child list stable while
                // they are being indexed.
                if (nodesForRemove != null)
                {
                    for (int i = 0; i < nodesForRemove.Count; i++)
                    {
                        root.RemoveChild(nodesForRemove[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Implemented by subclasses to fill DefaultContext and Contexts; Execute calls it once,
        /// before any template entry is read.
        /// </summary>
        protected abstract void InitalizeValues();
         
        /// <summary>
        /// Builds the map from embedded object name to the names of the sections whose section_tag
        /// element refers to that object. A section marker is recognized in two forms, trimmed by
        /// ten and two or by eight and two characters, and sections without an entry in Contexts
        /// are ignored. Section elements are not searched further; all other elements are
        /// descended.
        /// </summary>
        private void DoContextsLookupForRelationships(XmlNode root, Dictionary<string, List<string>> contextLinks)
        {
            if(root.HasChildNodes)
            {
                for (int j = 0; j < root.ChildNodes.Count; j++)
                {
                    XmlNode curNode = root.ChildNodes[j];

                    if (curNode.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }

                    if (curNode.LocalName.Equals(section_tag, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Match match = Regex.Match(curNode.InnerXml, section_regex);
                        string value = Regex.Replace(match.Value, section_echo_varible, string.Empty);
                        if (Regex.IsMatch(value, section_genstartexp))
                        {
                            value = value.Substring(10, value.Length - 12);
                        }
                        else if (Regex.IsMatch(value, section_echo_startregexp))
                        {
                            value = value.Substring(8, value.Length - 10);
                        }
                        else
                        { 
                            value = null;
                        }

                        if (value != null)
                        {
                            Context[] currentContexts;

                            // Each obj_field_repexp match adds the section name once, so a list
                            // can hold the same name several times when an object is referenced
                            // more than once.
                            if (contexts.TryGetValue(value, out currentContexts))
                            {
                                MatchCollection relationMatches = Regex.Matches(curNode.InnerXml, obj_field_repexp);

                                if (relationMatches.Count > 0)
                                {
                                    for (int i = 0; i < relationMatches.Count; i++)
                                    {
                                        Match relationMatch = relationMatches[i];
                                        if (relationMatch.Success)
                                        {
                                            string objName = relationMatch.Groups[1].Value;
                                            List<string> links;
                                            if (!contextLinks.TryGetValue(objName, out links))
                                            {
                                                links = new List<string>(currentContexts.Length);
                                                contextLinks.Add(objName, links);
                                            }

                                            links.Add(value);
                                        }
                                    }
                                }
                            }   
                        }
                    }
                    else
                    {
                        DoContextsLookupForRelationships(curNode, contextLinks);
                    }
                }
            }
        }

        /// <summary>
        /// Substitutes each replace_key_expression match whose key is in container. The key is the
        /// match with replace_op_expression removed and two characters trimmed from each end.
        /// Unknown keys keep their text, which lets a later call with another container fill them.
        /// Assigning InnerXml reparses the result, so values are escaped first.
        /// </summary>
        private void Replace(XmlNode node, ValuesContainer container)
        {
            node.InnerXml = Regex.Replace(node.InnerXml,
                                          replace_key_expression,
                                          delegate(Match match)
                                          {
                                              string key = Regex.Replace(match.Value, replace_op_expression, string.Empty);
                                              string value;
                                              if (container.TryGetValue(key.Substring(2, key.Length - 4), out value))
                                              {
                                                  // Each numbers_regex match that is an XML markup
                                                  // character becomes its entity, with the value of
                                                  // character becoming &quot;; for example "A & B"
                                                  // enters the markup as "A &amp; B". Other matches
                                                  // pass through unchanged.
                                                  return Regex.Replace(value, numbers_regex, delegate(Match m)
                                                  {
                                                    if(m.Value.Equals("&"))
                                                    {
                                                        return "&amp;";
                                                    }
                                                    else if(m.Value.Equals("<"))
                                                    {
                                                        return "&lt;";
                                                    }
                                                    else if(m.Value.Equals(">"))
                                                    {
                                                        return "&gt;";
                                                    }
                                                    else if(m.Value.Equals("'"))
                                                    {
                                                        return "&apos;";
                                                    }
                                                    else if(m.Value.Equals(character))
                                                    {
                                                        return "&quot;";
                                                    }
                                                    else
                                                    {
                                                        return m.Value;
                                                    }
                                                  });
                                              }

                                              return match.Value;
                                          });
        }

        /// <summary>
        /// Reads the template archive at template and writes the filled archive to fileName,
        /// replacing any existing file.
        /// </summary>
        public void Execute(string template, string fileName)
        {
            using (FileStream source = new FileStream(template, FileMode.Open, FileAccess.Read))
            {
                using (FileStream streamDestination = new FileStream(fileName, FileMode.Create))
                {
                    using (ZipOutputStream destination = new ZipOutputStream(streamDestination))
                    {
                        // Values must be in place before copying starts, because both the
                        // relationship scan and the substitutions read them.
                        InitalizeValues();
                        CopyWithProcessing(destination, source);
                        // Close finishes the archive before the using blocks dispose the file
                        // stream underneath it.
                        destination.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Copies each file entry of the archive in source to destination and rewrites content and
        /// meta entries on the way; directory entries are skipped. The relationship map is built
        /// from the root content.xml first, because it decides whether an entry is written once or
        /// once per section context.
        /// </summary>
        private void CopyWithProcessing(ZipOutputStream destination, Stream source)
        {
            ZipFile zip = new ZipFile(source);
            // The stream belongs to the caller, either the outer using block or the buffered copy
            // of the enclosing entry during recursion, so closing the ZipFile must not close it.
            zip.IsStreamOwner = false;
            Dictionary<string, List<string>> contextLinks = new Dictionary<string, List<string>>(5);
            ZipEntry contentEntry = zip.GetEntry("content.xml");
            
            if (contentEntry != null)
            {
                using (Stream contentStream = zip.GetInputStream(contentEntry))
                {
                    XmlDocument contentInfo = new XmlDocument();
                    // A null resolver keeps the loader from fetching external resources referenced
                    // by the document.
                    contentInfo.XmlResolver = null;
                    contentInfo.Load(contentStream);
                    DoContextsLookupForRelationships(contentInfo.DocumentElement, contextLinks);
                }
            }
            
            foreach (ZipEntry entry in zip)
            {
                if (!entry.IsFile)
                {
                    continue;
                }

                string filename = entry.Name;
                
                using (Stream stream = zip.GetInputStream(entry))
                {
                    // A .cls entry is copied into a seekable MemoryStream and processed as an
                    // archive of its own, which ZipFile needs; its entries go into the same
                    // destination.
                    if (filename.EndsWith(".cls", StringComparison.OrdinalIgnoreCase))
                    {
                        using (MemoryStream nested = new MemoryStream())
                        {
                            StreamUtils.Copy(stream, nested, values_buffer);
                            nested.Seek(0, SeekOrigin.Begin);
                            CopyWithProcessing(destination, nested);
                        }
                    }
                    else
                    {
                        // The whole entry is buffered so that it can be read again for every
                        // context copy.
                        MemoryStream ms = new MemoryStream();
                        int length = 0;
                        
                        while(true)
                        {
                            length = stream.Read(values_buffer, 0, values_buffer.Length);
                            if (length <= 0)
                            {
                                break;
                            }
                            ms.Write(values_buffer, 0, length);
                        }

                        // Entries in a directory named after an object found inside a section are
                        // written once per context of each linked section, under suffixed names
                        // only, instead of once as they are.
                        string dir = Path.GetDirectoryName(filename);
                        List<string> namespaces;
                        if (contextLinks.TryGetValue(dir, out namespaces))
                        {
                            for (int j = 0; j < namespaces.Count; j++)
                            {
                                string currentNamespace = namespaces[j];
                                Context[] currentContexts;
                                if (this.contexts.TryGetValue(currentNamespace, out currentContexts))
                                {
                                    for (int i = 0; i < currentContexts.Length; i++)
                                    {
                                        // ms is rewound for each context because the previous copy
                                        // read it to the end.
                                        ms.Seek(0, SeekOrigin.Begin);

                                        using (MemoryStream stream2 = new MemoryStream())
                                        {
                                            Stream currentStream = ms;
                                            // For directory "Obj1", section "rows", index 2 and
                                            // file content.xml, the copy is named
                                            // "Obj1/rows_2/content.xml".
                                            ZipEntry newEntry = new ZipEntry(
                                                string.Format("{0}/{1}_{2}/{3}", dir, currentNamespace, i, Path.GetFileName(filename)));
                                            // Output entries carry the time of writing, not the
                                            // template's time.
                                            newEntry.DateTime = DateTime.Now;
                                            if (Path.GetFileNameWithoutExtension(filename).Equals("content"))
                                            {
                                                XmlDocument contentInfo = new XmlDocument();
                                                contentInfo.XmlResolver = null;
                                                contentInfo.Load(ms);
                                                // The context's values go first and the default
                                                // context fills the keys that remain; these copies
                                                // get no section or iterator processing.
                                                Replace(contentInfo.DocumentElement, currentContexts[i].Values);
                                                Replace(contentInfo.DocumentElement, defaultContext.Values);
                                                contentInfo.Save(stream2);

                                                // The size comes from the fully buffered result and
                                                // is set before PutNextEntry; the stream is then
                                                // rewound for the copy.
                                                newEntry.Size = stream2.Length;
                                                currentStream = stream2;
                                                stream2.Seek(0, SeekOrigin.Begin);
                                            }
                                            else
                                            {
                                                newEntry.Size = ms.Length;
                                            }

                                            destination.PutNextEntry(newEntry);
                                            StreamUtils.Copy(currentStream, destination, values_buffer);
                                            destination.CloseEntry();
                                            stream2.Close();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Entries not tied to a section are written once under their own name.
                            using (MemoryStream stream2 = new MemoryStream())
                            {
                                ms.Seek(0, SeekOrigin.Begin);
                                Stream currentStream = ms;
                                ZipEntry newEntry = new ZipEntry(filename);
                                newEntry.DateTime = DateTime.Now;
                                // Any entry whose base name is content gets full section and
                                // iterator processing with the default context, followed by a
                                // final substitution of default values.
                                if (Path.GetFileNameWithoutExtension(filename).Equals("content"))
                                {
                                    XmlDocument contentInfo = new XmlDocument();
                                    contentInfo.XmlResolver = null;
                                    contentInfo.Load(ms);
                                    DoReplaceValues(defaultContext, contentInfo.DocumentElement);
                                    Replace(contentInfo.DocumentElement, defaultContext.Values);
                                    contentInfo.Save(stream2);

                                    newEntry.Size = stream2.Length;
                                    currentStream = stream2;
                                    stream2.Seek(0, SeekOrigin.Begin);
                                }
                                else if (filename.Equals("meta.xml"))
                                {
                                    XmlDocument contentInfo = new XmlDocument();
                                    contentInfo.XmlResolver = null;
                                    contentInfo.Load(ms);
                                    contentInfo.InnerXml = Regex.Replace(contentInfo.InnerXml,
                                                                         meta_regex,
                                                                         delegate(Match m)
                                                                         {
                                                                             List<string> links;
                                                                             if (!contextLinks.TryGetValue(m.Groups[1].Value, out links))
                                                                             {
                                                                                 return m.Value;
                                                                             }

                                                                             StringBuilder builder = new StringBuilder();
                                                                             builder.Append(m.Value);
                                                                             for (int n = 0; n < links.Count; n++)
                                                                             {
                                                                                 string linkName = links[n];
                                                                                 Context[] linkContexts;
                                                                                 if (this.contexts.TryGetValue(linkName, out linkContexts))
                                                                                 {
                                                                                     for (int index = 0; index < linkContexts.Length; index++)
                                                                                     {
                                                                                         builder.Append(Regex.Replace(m.Value,
                                                                                                                      link_path_regex,
                                                                                                                      delegate(Match linkMatch)
                                                                                                                      {
                                                                                                                          return string.Format(link_path_format, linkMatch.Value, linkName, index);
                                                                                                                      }));
                                                                                     }
                                                                                 }
                                                                             }

                                                                             return builder.ToString();
                                                                         });
                                    contentInfo.Save(stream2);

                                    newEntry.Size = stream2.Length;
                                    currentStream = stream2;
                                    stream2.Seek(0, SeekOrigin.Begin);
                                }
                                else
                                {
                                    // All other entries are copied byte for byte.
                                    newEntry.Size = ms.Length;
                                }

                                destination.PutNextEntry(newEntry);
                                StreamUtils.Copy(currentStream, destination, values_buffer);
                                destination.CloseEntry();
                                stream2.Close();
                            }
                        }
                        ms.Close();
                    }
                    stream.Close();
                }
            }
        }
        
        protected TemplateReportBuilder()
        {
        }

        /// <summary>
        /// Context filled by InitalizeValues for the whole document; its values also serve as the
        /// fallback pass for per-context copies.
        /// </summary>
        protected Context DefaultContext
        {
            get
            {
                return defaultContext;
            }
        }
        
        /// <summary>
        /// Maps section names to their context arrays, with one element per repetition of the
        /// section; an empty array removes the section.
        /// </summary>
        protected IDictionary<string, Context[]> Contexts
        {
            get
            {
                return contexts;
            }
        }

        /// <summary>
        /// Copy buffer shared by every read and copy in this instance, including the recursive
        /// calls for nested archives; each use finishes before the next one begins.
        /// </summary>
        private byte[] values_buffer = new byte[4096];
        private Dictionary<string, Context[]> contexts = new Dictionary<string, Context[]>();
        private Context defaultContext = new Context();
    }
}
