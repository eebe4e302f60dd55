/*
 * Pairs a signal name with a flag saying whether it is included.
 */
using System.Net.Sockets;
using System.Xml.XPath;
using System.Xml.Xsl;


namespace CommonCode
{
    public class SIGNAL_PACK
    {
        public string sName;
        public bool bInclude;
    }
}
