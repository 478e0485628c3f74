namespace DocumentStorage
{
    using System;
    using System.IO;
    using System.Xml;
    using App.Tree;

    internal sealed class DocumentFile : IDisposable
    {
        #region Private Constant

        /// <summary>
        /// 
        /// </summary>
        private const string _rootElementString = "RoadBedDocument";

        /// <summary>
        /// 
        /// </summary>
        private const string _saverType = "Body";

        #endregion 

        #region Private Variable

        /// <summary>
        /// Данные о проекте
        /// </summary>
        private ConfigNode _data;

        #endregion

        #region Constructor

        /// <summary>
        /// 
        /// </summary>
        public DocumentFile()
        {
            _data = new ConfigNode(_saverType);
        }

        #endregion

        #region Public Property
        ///<summary>
        ///</summary>
        public ConfigNode Root
        {
            get
            {
                return _data;
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Save to file
        /// </summary>
        /// <param name="file"></param>
        public void SaveToFile(string file)
        {
            // FileMode.Create truncates an existing file, so a failure while writing can leave a
            // partial file.
            using (System.IO.FileStream lFile =
            new System.IO.FileStream(file, System.IO.FileMode.Create))
            {
                XmlTextWriter lFileSettings = new XmlTextWriter(lFile, System.Text.Encoding.UTF8);
                // Создать ХМЛ-документ
                XmlDocument xmlDocument = new XmlDocument();
                // Сформирован корневой объект
                XmlElement root = xmlDocument.CreateElement(_rootElementString);
                // Включить в ХМЛ-документ
                xmlDocument.AppendChild(root);
                // Элемент дерева
                _data.WriteXml(xmlDocument, root);
                // Сохранить на диск
                xmlDocument.Save(lFileSettings);

                lFileSettings.Close();
            }// using
        }

        /// <summary>
        /// Load from file
        /// </summary>
        /// <param name="file"></param>

        public void LoadFromFile(string file)
        {
            // Загрузить из системы хранения
            using (System.IO.FileStream lFile =
            new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                //Создать ХМЛ-документ
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while the file is
                // parsed.
                xmlDocument.XmlResolver = null;

                // Загрузить
                xmlDocument.Load(lFile);

                // Only the first RoadBedDocument element is read. If there is none, the tree is
                // left unchanged and no error is raised.
                XmlNodeList rootCollection = xmlDocument.GetElementsByTagName(_rootElementString);
                if (rootCollection.Count > 0)
                {
                    // root-элемент
                    XmlElement root = rootCollection[0] as XmlElement;
                    // SaveToFile writes the tree as the root's child element, so that element is
                    // read back.
                    XmlElement body = root.FirstChild as XmlElement;
                    if (body != null)
                        _data.ReadXml(xmlDocument, body);
                }// if elments
            }// using
        }

        /// <summary>
        /// Clear
        /// </summary>
        public void Dispose()
        {
            // After Dispose, Root returns null and both save and load will fail.
            _data = null;

            System.GC.Collect();
        }
        #endregion
    }
}
