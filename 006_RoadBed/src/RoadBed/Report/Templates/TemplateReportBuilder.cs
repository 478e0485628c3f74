/*
 * Fills a zip template in OpenDocument style with report data and writes the result as a new zip.
 * A subclass fills DefaultContext and the named Contexts in InitalizeValues. Execute then calls
 * process_items, which reads link rules from context.xml through collect_links and copies each
 * entry, running content files through remove_sections and replace_contexts. Text-box markers of
 * the form {{name}} drop or repeat sections per Context, and a table's first marked row selects
 * values for rows. Other {{key}} markers become escaped values, and embedded documents linked to a
 * named context are copied once per Context under renamed folders.
 */
namespace RoadBed.Report.Templates
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Xml;
	using System.Text.RegularExpressions;
	using ICSharpCode.SharpZipLib.Core;
	using ICSharpCode.SharpZipLib.Zip;

	public abstract class TemplateReportBuilder
	{
		
		/// <summary>
		/// Maps marker keys to replacement text; setting a key again overwrites its value.
		/// </summary>
		protected class ValuesContainer
		{
			Dictionary<string, string> collection;

			public ValuesContainer()
			{
				collection = new Dictionary<string, string>();
			}

			public void Clear()
			{
				collection.Clear();
			}

			public void AppendValue(string key, string value)
			{
				collection[key] = value;
			}

			public bool TryGetValue(string key, out String value)
			{
				return collection.TryGetValue(key, out value);
			}

			public virtual bool IsEmpty
			{
				get { return collection.Count == 0; }
			}

		
		}
		
		/// <summary>
		/// A container that steps through several value sets and exposes one at a time through the
		/// base lookup; Init must come before DoNext, and HandleTable relies on Init returning
		/// false when there is nothing to emit.
		/// </summary>
		protected abstract class RepeatValuesContainer : ValuesContainer
		{
			public abstract bool Init();
			public abstract bool DoNext();
		}
		
		/// <summary>
		/// Holds rows of values aligned with keys; each DoNext loads the next row into the base
		/// dictionary.
		/// </summary>
		protected class SimpleRepeatContainer : RepeatValuesContainer
		{
			int position;
			string[] keys;
			List<string[]> values;
			
			public SimpleRepeatContainer(string[] keys, int capacity)
			{
				this.keys = keys;
				this.values = new List<string[]>(capacity);
			}
			
			public void AppendValues(params string[] values)
			{
				// Each row must give exactly one value per key, so DoNext can pair them by
				// position.
				if(values.Length != this.keys.Length)
					throw new ArgumentOutOfRangeException();
				this.values.Add(values);
			}
			
			public override bool Init()
			{
				// Starting at -1 lets the first DoNext land on row 0; with no rows Init returns
				// false.
				position = -1;
				return DoNext();
			}

			public override bool DoNext()
			{
				position++;
				if(position < values.Count)
				{
					// The previous row's values are dropped before the current row is loaded.
					Clear();
					string[] value = values[position];
					for(int i = 0; i < keys.Length; ++i)
						AppendValue(keys[i], value[i]);
					return true;
				}
				return false;
			}
			
			/// <summary>
			/// Reorders the rows; call it before Init, since position indexes the list as it
			/// stands.
			/// </summary>
			public void Sort(IComparer<string[]> comparer)
			{
				values.Sort(comparer);
			}

			/// <summary>
			/// Emptiness is judged by row count, not by the currently loaded row, so a container
			/// with rows is not empty even before Init.
			/// </summary>
			public override bool IsEmpty
			{
				get {
					return (values == null) || (values.Count == 0);
				}
			}
			
		}
		
		/// <summary>
		/// One data set: values for {{key}} markers, conditions that keep or drop text boxes by
		/// name, and table containers keyed by the name in a table's marker row.
		/// </summary>
		protected class Context
		{
			ValuesContainer values;
			Dictionary<string, bool> conditions;
			Dictionary<string, ValuesContainer> tables;
			
			public ValuesContainer Values
			{
				get { return this.values; }
			}
			
			public Dictionary<string, ValuesContainer> Tables
			{
				get { return this.tables; }
			}
			
			public Dictionary<string, bool> Conditions
			{
				get { return this.conditions; }
			}
			
			public Context()
			{
				this.values = new ValuesContainer();
				this.conditions = new Dictionary<string, bool>();
				this.tables = new Dictionary<string, ValuesContainer>();
			}
			
			public void Clear()
			{
				values.Clear();
				tables.Clear();
				conditions.Clear();
			}
			
		}


		
		/// <summary>
		/// Copy buffer reused by every stream copy of this instance.
		/// </summary>
		private byte[] buffer;
		
		/// <summary>
		/// Named arrays of data sets; a marker or link tied to a name is repeated once per element,
		/// and an empty array removes the marked text box.
		/// </summary>
		private Dictionary<string, Context[]> contexts;
		
		private Context defaultContext;
		
		protected TemplateReportBuilder()
		{
			this.buffer = new byte[4096];
			this.contexts = new Dictionary<string, Context[]>();
			this.defaultContext = new Context();
		}
		
		protected Context DefaultContext
		{
			get { return this.defaultContext; }
		}
		
		protected IDictionary<string, Context[]> Contexts
		{
			get { return this.contexts; }
		}
		
		public void Execute(string template, string fileName)
		{
			using (FileStream input = new FileStream(template, FileMode.Open, FileAccess.Read))
			{
				using (FileStream output = new FileStream(fileName, FileMode.Create))
				{
					using (ZipOutputStream zos = new ZipOutputStream(output))
					{
						// Values must be filled before processing, since collect_links and
						// remove_sections look names up in Contexts.
						InitalizeValues();
						process_items(zos, input);
						zos.Close();
					}
				}
			}
		}

		protected abstract void InitalizeValues();
		
		/// <summary>
		/// Copies every file entry of the zip in stream into zos; entries whose name ends in
		/// template are read as nested zips and processed recursively into the same output, so
		/// their entries join the top level.
		/// </summary>
		private void process_items(ZipOutputStream zos, Stream stream)
		{
			ZipFile zip_file = new ZipFile(stream);
			// The caller owns the stream, so the ZipFile must not close it.
			zip_file.IsStreamOwner = false;
			
			// Collect links between contexts and documents
			Dictionary<string, List<string>> contextLinks
				= new Dictionary<string, List<string>>(5);
			// context.xml is optional; without it no folder is repeated.
			ZipEntry zip_entry = zip_file.GetEntry("context.xml");
			if (zip_entry != null)
			{
				using (Stream input = zip_file.GetInputStream(zip_entry))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(input);
					collect_links(doc.DocumentElement, contextLinks);
				}
			}
			
			// Process each entry of template
			foreach(ZipEntry entry in zip_file)
			{
				if (entry.IsFile == false)
				{
					continue;
				}
				String entry_name = entry.Name;

				using (Stream input = zip_file.GetInputStream(entry))
				{
					if (entry_name.EndsWith("template", StringComparison.OrdinalIgnoreCase))
					{
						using (MemoryStream nested = new MemoryStream())
						{
							StreamUtils.Copy(input, nested, this.buffer);
							nested.Seek(0, SeekOrigin.Begin);
							process_items(zos, nested);
						}
					}
					else
					{
						// The entry is buffered in memory because it may be read once per data
						// set.
						MemoryStream entry_stream = new MemoryStream();
						int c;
						while ((c = input.Read(buffer, 0, buffer.Length)) > 0)
						{
							entry_stream.Write(buffer, 0, c);
						}

						// Links are keyed by folder, so entries are matched by the directory part
						// of their name.
						String file_name = Path.GetDirectoryName(entry_name);

						List<String> contextNames;
						if (contextLinks.TryGetValue(file_name, out contextNames))
						{
							// Buid new files for each item in DocumentEntry
							for (int i = 0; i < contextNames.Count; ++i)
							{
								 String contextName = contextNames[i];
								 Context[] nameContexts;
								if (contexts.TryGetValue(contextName, out nameContexts))
								{
									for (int j = 0; j < nameContexts.Length; ++j)
									{
										// Reset entry buffer to start
										entry_stream.Seek(0, SeekOrigin.Begin);
										// Build new entry
										using (MemoryStream output = new MemoryStream())
										{
											// Example: entry Object 1/content.xml with context
											// rows and set 2 becomes Object 1.rows.2/content.xml,
											// the same name remove_sections writes into the
											// draw:object link.
											ZipEntry destination_entry = new ZipEntry(String.Format("{0}.{1}.{2}/{3}", file_name, contextName, j, Path.GetFileName(entry_name)));
											destination_entry.DateTime = DateTime.Now;
											Stream data = entry_stream;
											if (Path.GetFileNameWithoutExtension(entry_name).Equals("content"))
											{
												XmlDocument context = new XmlDocument();
												context.Load(entry_stream);
												// Set-specific values go first; markers they leave
												// untouched are then filled from the defaults.
												replace_contexts(context.DocumentElement, nameContexts[j].Values);
												replace_contexts(context.DocumentElement, DefaultContext.Values);
												context.Save(output);
												// Size is the rewritten length, not the template's.
												destination_entry.Size = output.Length;

												data = output;
												output.Seek(0, SeekOrigin.Begin);
											}
											else
												destination_entry.Size = entry_stream.Length;
											zos.PutNextEntry(destination_entry);
											StreamUtils.Copy(data, zos, this.buffer);
											zos.CloseEntry();
											output.Close();
										}
									}
								}
							} // for thru documents
						} // context links
						else
						{
							// Build plain file
							using (MemoryStream output = new MemoryStream())
							{
								entry_stream.Seek(0, SeekOrigin.Begin);
								ZipEntry destination_entry = new ZipEntry(entry_name);
								destination_entry.DateTime = DateTime.Now;
								Stream data = entry_stream;
								if (Path.GetFileNameWithoutExtension(entry_name).Equals("content"))
								{
									XmlDocument content = new XmlDocument();
									content.Load(entry_stream);					
									// Sections are resolved first so each repeated copy gets its
									// own set's values before the defaults fill what remains.
									remove_sections(DefaultContext, content.DocumentElement);
									replace_contexts(content.DocumentElement, DefaultContext.Values);
									content.Save(output);
									destination_entry.Size = output.Length;

									data = output;
									output.Seek(0, SeekOrigin.Begin);
								}
								else if (entry_name.Equals("styles.xml"))
								{
									XmlDocument styles = new XmlDocument();
									styles.Load(entry_stream);
									styles.InnerXml = Regex.Replace(styles.InnerXml, @"<[^@]+?>", delegate(Match match)
									{
										List<string> linkedContexts;
										if (!contextLinks.TryGetValue(match.Groups[1].Value, out linkedContexts))
											return match.Value;
										StringBuilder result = new StringBuilder();
										result.Append(match.Value);
										for (int i = 0; i < linkedContexts.Count; ++i)
										{
											string contextName = linkedContexts[i];
											Context[] linkContexts;
											if (contexts.TryGetValue(contextName, out linkContexts))
											{
												MatchEvaluator evaluator = null;
												for (int j = 0; j < linkContexts.Length; ++j)
												{
													result.Append(Regex.Replace(match.Value, "LINK_TARGET_PATTERN",
														evaluator ?? (evaluator = delegate(Match link)
													{
														return string.Format("{0}.{1}.{2}",
															link.Value,
															contextName,
															j);
													})));
												}
											}
										}
										return result.ToString();
									});
									styles.Save(output);
									destination_entry.Size = output.Length;
									data = output;
									output.Seek(0, SeekOrigin.Begin);
								}
								else
									destination_entry.Size = entry_stream.Length;

								zos.PutNextEntry(destination_entry);
								StreamUtils.Copy(data, zos, this.buffer);
								zos.CloseEntry();
								output.Close();
							}
						}
						entry_stream.Close();
					}
				}
			}
		}
		
		/// <summary>
		/// Walks the context.xml tree; for each DocumentEntry whose field:name holds only a
		/// {{name}} marker with an entry in Contexts, adds that name to the list of each folder
		/// named by its field:link elements. DocumentEntry elements are not searched further, other
		/// elements are recursed into.
		/// </summary>
		private void collect_links(XmlNode node, Dictionary<string, List<string>> contextLinks)
		{
			if(!node.HasChildNodes)
				return;
			for(int i = 0; i < node.ChildNodes.Count; ++i)
			{
				XmlNode current = node.ChildNodes[i];
				if(current.NodeType == XmlNodeType.Element)
				{
					if(current.LocalName.Equals("DocumentEntry", StringComparison.InvariantCultureIgnoreCase))
					{
						// InnerXml writes the field namespace declaration into each child's tag.
						Match match = Regex.Match(current.InnerXml, @"<field:name[^>]*>.*?</field:name>");
						// Stripping tags leaves the name text, e.g.
						// <field:name>{{rows}}</field:name> gives {{rows}}.
						string input = Regex.Replace(match.Value, @"<.*?>", string.Empty);
						if(Regex.IsMatch(input, @"^[\s]*{{[^}]*}}[\s]*$"))
						{
							input = Regex.Match(input, @"{{([^}]*)}}").Groups[1].Value;
							Context[] contexts;
							if(this.contexts.TryGetValue(input, out contexts))
							{
								MatchCollection links = Regex.Matches(current.InnerXml, @"<field:link[^>]*>([^<]*).*?application/vnd.oasis.opendocument.[^>]+>");

								// Groups[1] is the link's text: the folder of the embedded document
								// whose entries are copied once per data set.
								if(links.Count > 0)
								{
									for(int j = 0; j < links.Count; ++j)
									{
										Match link = links[j];
										if(link.Success)
										{
											string linkValue = link.Groups[1].Value;
											List<string> documents;
											if(!contextLinks.TryGetValue(linkValue, out documents))
											{
												documents = new List<string>(contexts.Length);
												contextLinks.Add(linkValue, documents);
											}
											// A folder linked by several entries collects each
											// name, and process_items copies it once per set of
											// each.
											documents.Add(input);
										}
									}
								}
							}
						}
					}
					else
						collect_links(current, contextLinks);
				}
				
			}
		}
		
		/// <summary>
		/// Replaces each {{key}} marker in the node's markup whose key is in container; unknown
		/// markers are left so a later pass can fill them.
		/// </summary>
		private void replace_contexts(XmlNode node, ValuesContainer container)
		{
			node.InnerXml = Regex.Replace(node.InnerXml, @"{{(?:[^}]|}[^}])*}}", new MatchEvaluator(
				delegate(Match match)
				{
					// A marker may have markup inside it; removing tags and then the two braces on
					// each side gives the key, e.g. {{na<text:span>me</text:span>}} gives name.
					string tag = Regex.Replace(
									match.Value,
									@"<[^@]+?>",
									String.Empty);
					tag = tag.Substring(2, tag.Length - 4);
					String value;
					if(container.TryGetValue(tag, out value))
					{
						// The value is escaped because the result is parsed back as XML through
						// InnerXml.
						return Regex.Replace(
									value,
									@"<|>|""|'|&",
									delegate(Match m)
									{
										if(m.Value.Equals("<"))
											return "&lt;";
										else if(m.Value.Equals(">"))
											return "&gt;";
										else if(m.Value.Equals("\""))
											return "&quot;";
										else if(m.Value.Equals("\'"))
											return "&apos;";
										else if(m.Value.Equals("&"))
											return "&amp;";
										else
											return m.Value;
									});
					}
					else
					{
						return match.Value;
					}
				}
				));
		}
		
		/// <summary>
		/// Resolves section markers under node for one data set: a text box holding a {{name}}
		/// marker is dropped when that condition is false or its Contexts array is empty, and
		/// repeated once per set otherwise; a table's first row may select a table container; other
		/// elements are searched recursively. Removals are collected and done after the loop so
		/// child indexes stay valid.
		/// </summary>
		private void remove_sections(Context context, XmlNode node)
		{
			if(!node.HasChildNodes)
				return;
			List<XmlNode> toRemove = null;
			for(int i = 0; i < node.ChildNodes.Count; ++i)
			{
				XmlNode child = node.ChildNodes[i];
				if(child.NodeType == XmlNodeType.Element)
				{
					bool remove = false;
					Context[] nameContexts = null;
					string name = string.Empty;
					
					if(child.LocalName.Equals("text-box", StringComparison.InvariantCultureIgnoreCase))
					{
						// Each element whose text is only {{name}} is cleared, unless the name has
						// neither a condition nor a Contexts entry, in which case it stays.
						child.InnerXml = Regex.Replace(
							child.InnerXml,
							@"<[^@]+?>(?:[^<]|<[^/])+</[^@]+?>",
							delegate(Match match)
						{
							string text = Regex.Replace(match.Value, @"<[^@]+?>", string.Empty);
							if(!Regex.IsMatch(text, @"^[\s]*{{[^}]*}}[\s]*$"))
								return match.Value;

							name = Regex.Match(text, @"{{([^}]*)}}").Groups[1].Value;
							if (!contexts.TryGetValue(name, out nameContexts))
							{
								nameContexts = null;
							}

							bool condition;
							if (context.Conditions.TryGetValue(name, out condition))
							{
								// A false condition drops the whole text box even when the name
								// also has data sets.
								remove = !condition;

								if (remove)
								{
									nameContexts = null;
								}
							}
							else if(nameContexts == null)
								return match.Value;

							return string.Empty;
						});
					}
					
					if(remove)
					{
						if(toRemove == null)
							toRemove = new List<XmlNode>();
						toRemove.Add(child);
					}
					else if (nameContexts != null)
					{
						if(nameContexts.Length == 0)
						{
							if(toRemove == null)
								toRemove = new List<XmlNode>();
							toRemove.Add(child);
						}
						else
						{
							MatchEvaluator evaluator = null;
							for (int j = 0; j < nameContexts.Length; ++j)
							{
								XmlNode nameContext = child;
								// Every set but the last gets a clone inserted before the
								// original, keeping set order, and the last set reuses the
								// original; three sets give clone 0, clone 1 and the original as
								// set 2. The insert moves the original one index later, hence i++.
								if (j < nameContexts.Length - 1)
								{
									nameContext = node.InsertBefore(child.CloneNode(true), child);
									i++;
								}
								// Links to embedded documents are pointed at this set's copy, named
								// "dir.name.index" as the linked entries are copied.
								nameContext.InnerXml = Regex.Replace(nameContext.InnerXml, @"(?<=<draw:object[^>]*xlink:href=""\./)([^""/]+)(?="")", 
								  evaluator ?? (evaluator = delegate(Match match)
								{
									return string.Format("{0}.{1}.{2}",
										 match.Groups[1].Value,
										 name,
										 j);
								}));

								// Nested markers in the copy are resolved with its own set before
								// its values are filled.
								remove_sections(nameContexts[j], nameContext);
								replace_contexts(nameContext, nameContexts[j].Values);
							}
						}
					}
					else if(child.LocalName.Equals("table", StringComparison.InvariantCultureIgnoreCase))
					{						
						// Only the first table-row is inspected: every path through it ends the
						// loop.
						for(int j = 0; j < child.ChildNodes.Count; ++j)
						{
							XmlNode row = child.ChildNodes[j];
							if(row.LocalName.Equals("table-row", StringComparison.InvariantCultureIgnoreCase))
							{
								// The row's first paragraph must hold only {{tableName}}; that row
								// is removed as the marker even when no table of that name exists.
								Match match = Regex.Match(row.InnerXml, @"<text:p(?: [^>]*|)>(?:(?!</text:p>).)*");
								if(!match.Success)
									break;
								string text = Regex.Replace(match.Value, @"<[^@]+?>",string.Empty);
								if(!Regex.IsMatch(text, @"^[\s]*{{[^}]*}}[\s]*$"))
									break;								
								child.RemoveChild(row);
								string tableName = Regex.Match(text, @"{{([^}]*)}}").Groups[1].Value;
								ValuesContainer container;
								if(!context.Tables.TryGetValue(tableName, out container))
									break;
								// An empty container removes the whole table.
								if(container.IsEmpty)
								{
									if(toRemove == null)
										toRemove = new List<XmlNode>();
									toRemove.Add(child);
									break;
								}
								RepeatValuesContainer multiple = container as RepeatValuesContainer;
								if(multiple == null)
								{
									// A container that does not repeat fills markers throughout
									// the table once.
									replace_contexts(child, container);
									break;
								}
								HandleTable(child, multiple);
								break;
							}
						}
					}
					else
						remove_sections(context, child);
				}
			}

			if (toRemove != null)
			{
				for (int i = 0; i < toRemove.Count; ++i)
				{
					node.RemoveChild(toRemove[i]);
				}
			}
		}
		
		/// <summary>
		/// Repeats the table's last table-row once per value set, appending each filled copy at the
		/// table's end. The row is cloned before filling, so each pass starts from untouched
		/// markers; the first pass moves the original row itself, and with no sets the row stays
		/// unfilled.
		/// </summary>
		private void HandleTable(XmlNode table, RepeatValuesContainer values)
		{			
			for(int i = table.ChildNodes.Count - 1; i >= 0; --i)
			{
				XmlNode row = table.ChildNodes[i];
				if(row.LocalName.Equals("table-row", StringComparison.InvariantCultureIgnoreCase))
				{
					if(!values.Init())
						break;
					do
					{
						XmlNode next = row.CloneNode(true);
						replace_contexts(row, values);
						table.AppendChild(row);
						row = next;
					}
					while(values.DoNext());
					
					break;
				}
			}
		}
	}
}
