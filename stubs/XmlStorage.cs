// Stand-in for the maker's taldario.DataStorage.Storage library: keeps a Data in an XML file, one
// element for each part of a value's path, the value as the text of the last one.
using System.Xml;

namespace taldario.DataStorage.Storage
{
    public interface IStorage
    {
        Data Load(string fileName);
        void Save(Data data, string fileName);
    }

    public class XmlStorage : IStorage
    {
        private const string rootName = "Data";

        /// <summary>
        /// Throws when the file is missing or is not XML.
        /// </summary>
        public Data Load(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            Data data = new Data();
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
                Read(node, "", data);
            return data;
        }

        private void Read(XmlNode node, string parentPath, Data data)
        {
            XmlElement element = node as XmlElement;
            if (element == null)
                return;
            string path = parentPath.Length == 0 ? element.Name : parentPath + "\\" + element.Name;
            if (element.SelectNodes("*").Count == 0)
                data.setValue(path, element.InnerText);
            else
                foreach (XmlNode child in element.ChildNodes)
                    Read(child, path, data);
        }

        public void Save(Data data, string fileName)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(rootName);
            document.AppendChild(root);
            foreach (var entry in data.values)
            {
                XmlElement element = root;
                foreach (string part in entry.Key.Split('\\'))
                {
                    XmlElement child = element[part];
                    if (child == null)
                        child = (XmlElement)element.AppendChild(document.CreateElement(part));
                    element = child;
                }
                element.InnerText = entry.Value ?? "";
            }
            document.Save(fileName);
        }
    }
}
