// Stand-in for the host's library: the options of a connection to a remote instance.
using System.Xml;

namespace Scada.Client
{
    /// <summary>
    /// Represents the options of a connection to the remote instance.
    /// </summary>
    [Serializable]
    public class ConnectionOptions
    {
        /// <summary>
        /// Gets or sets the connection name.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Gets or sets the host of the remote instance.
        /// </summary>
        public string Host { get; set; } = "localhost";

        /// <summary>
        /// Gets or sets the TCP port.
        /// </summary>
        public int Port { get; set; } = 10000;

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string Username { get; set; } = "";

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password { get; set; } = "";

        /// <summary>
        /// Gets or sets the instance name.
        /// </summary>
        public string Instance { get; set; } = "";

        /// <summary>
        /// Gets or sets the timeout, ms.
        /// </summary>
        public int Timeout { get; set; } = 10000;


        /// <summary>
        /// Loads the options from the XML node.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode)
        {
            Name = xmlNode.GetChildAsString("Name", Name);
            Host = xmlNode.GetChildAsString("Host", Host);
            Port = xmlNode.GetChildAsInt("Port", Port);
            Username = xmlNode.GetChildAsString("Username", Username);
            Password = xmlNode.GetChildAsString("Password", Password);
            Instance = xmlNode.GetChildAsString("Instance", Instance);
            Timeout = xmlNode.GetChildAsInt("Timeout", Timeout);
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public void SaveToXml(XmlElement xmlElem)
        {
            xmlElem.AppendElem("Name", Name);
            xmlElem.AppendElem("Host", Host);
            xmlElem.AppendElem("Port", Port);
            xmlElem.AppendElem("Username", Username);
            xmlElem.AppendElem("Password", Password);
            xmlElem.AppendElem("Instance", Instance);
            xmlElem.AppendElem("Timeout", Timeout);
        }
    }
}
