/*
 * Defines the graph node types: EthernetNode carries an endpoint's MAC address, channel, port,
 * VLAN ids and protocols, and IPNode adds IP addresses. Identity is the MAC address, plus the
 * channel when the static UseChannel is set, and both == and Equal(INode) follow that rule.
 * Merging a matched node through CheckForNewParameters appends unseen VLAN ids and IP addresses
 * and announces the changed joined strings unless BlockRaisePropertyChanged is set. Keys come from
 * one static counter shared by all nodes.
 */
using Vector.CANalyzer.IPNetworkMonitor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Collection
{
    /// <summary>
    /// Each instance takes the next value of the shared counter as its string key, e.g. "1", "2",
    /// "3".
    /// </summary>
    public class EthernetNode : Northwoods.GoXam.Model.GraphModelNodeData<string>
    {
        public enum kHighLight
        {
            kNone,
            kSelected,
            kUnselected
        }

        private System.Windows.Visibility _showChannel;
        private string name;
        private kHighLight _highlight = kHighLight.kNone;
        public Northwoods.GoXam.NodeFigure Figure { get; set; }
        /// <summary>
        /// Static, so it affects every node at once. It gates the one-argument RaisePropertyChanged
        /// and the VLAN and IP list notices, but not the ShowChannel or Highlight setters.
        /// </summary>
        public static bool BlockRaisePropertyChanged { get; set; }
        public String Channel { get; set; }
        /// <summary>
        /// Static switch read by Equals and Equal to decide whether the channel is part of node
        /// identity.
        /// </summary>
        public static bool UseChannel { get; set; }
        public UInt16 Port { get; set; }
        public Byte TransportProtocol { get; set; }        
        public System.Windows.Visibility ShowChannel { 
            get {return _showChannel;}
            set {
                    System.Windows.Visibility oldval = _showChannel; 
                    _showChannel = value;
                    if (oldval != _showChannel)
                        RaisePropertyChanged("ShowChannel", oldval, value);
                }
            }
        public static bool UseUniqueName { get; set; }
        public int NameOccurence { get; set; }
        /// <summary>
        /// For example, name "ECU" with NameOccurence 2 reads "ECU (2)" when UseUniqueName is set,
        /// and plain "ECU" when the flag is off or the count is 0.
        /// </summary>
        public string Name { 
            get { if (UseUniqueName && NameOccurence > 0 )
                    return name + " (" + NameOccurence + ")";
                else
                    return name; 
                }
            set { name = value; } 
        }
        public string MACAddress { get; set; }
        
        /// <summary>
        /// Newline-joined VLAN ids; the result is empty when there are none.
        /// </summary>
        public string VLANIDList
        {
            get { 
                    string List = "";
                    string sep = "";
                    foreach(string s in VLANID )
                    {
                        List = List + sep + s;
                        sep = "\n";
                    }
                    return List; 
                }
        }
        public List<string> VLANID { get; set; }
        public List<Protocol> MyProtocols { get; set; }
        /// <summary>
        /// Only incremented, never reset here, so each node made in the process gets a distinct
        /// key.
        /// </summary>
        private static long counter { get; set; }

        public kHighLight Highlight
        {
            get { return _highlight; }
            set
            {
                kHighLight oldVal = _highlight;
                if (!(oldVal == value))
                {
                    _highlight = value;
                    RaisePropertyChanged("Highlight", oldVal, value);
                }
            }
        }

        /// <summary>
        /// Passes 0 and 1 as old and new values, so listeners learn only the property name.
        /// </summary>
        public void RaisePropertyChanged( string property )
        {
            if ( !EthernetNode.BlockRaisePropertyChanged )
                RaisePropertyChanged( property, 0, 1 );            
        }

        /// <summary>
        /// An empty VLAN id from the endpoint is not stored, so untagged nodes start with an empty
        /// list.
        /// </summary>
        public EthernetNode(INode node)
        {
            this.Key = "" + (++counter);
            Name = node.Name;
            MACAddress = node.MACAddress;
            VLANID = new List<string>();
            Channel = node.Channel;
            Port = node.Port;
            TransportProtocol = node.TransportProtocol;
            ShowChannel = System.Windows.Visibility.Collapsed;
            NameOccurence = 0;
            if (node.VLANID != "")
            {
                VLANID.Add(node.VLANID);
            }
            MyProtocols = new List<Protocol>();
        }
        public EthernetNode()
        {
            this.Key = "" + (++counter);
            VLANID = new List<string>();
            MyProtocols = new List<Protocol>();
            RaisePropertyChanged("", 0, 1);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Compares against a raw message endpoint, which lets the graph model find a stored node
        /// without building a new one.
        /// </summary>
        public bool Equal(INode node) {
            return (node.MACAddress == MACAddress && (UseChannel ? node.Channel == Channel : true));
        }
        public override bool Equals(object obj)
        {
            EthernetNode node = obj as EthernetNode;
            if (object.ReferenceEquals(node, null))
            {
                return false;
            }
            return (MACAddress == node.MACAddress && (UseChannel ? Channel == node.Channel : true));
        }
        /// <summary>
        /// Handles null on either side: two nulls are equal, while a non-null left side with a null
        /// right goes to Equals, which returns false.
        /// </summary>
        public static bool operator ==(EthernetNode n1, EthernetNode n2)
        {
            if (object.ReferenceEquals(n1, null))
            {
                return object.ReferenceEquals(n2, null);
            }
            return n1.Equals(n2);
        }
        public static bool operator !=(EthernetNode n1, EthernetNode n2)
        {
            return !(n1 == n2);
        }

        /// <summary>
        /// Adds p only when no existing entry compares == to it.
        /// </summary>
        public void AddProtocol(Protocol p)
        {
            foreach (Protocol prot in MyProtocols)
                if (p == prot)
                    return;
            MyProtocols.Add(p);        
        }
        
        /// <summary>
        /// Comma-separated protocol names, e.g. "SOME/IP, SOME/IP-SD".
        /// </summary>
        public string MyProtocolsList
        {
            get {
                    string List = "";
                    string sep = "";
                    foreach(Protocol p in MyProtocols )
                    {
                        List = List + sep + p.Name;
                        sep = ", ";
                    }
                    return List;
                }
        }
        /// <summary>
        /// Decided by Name alone, the same "Multicast" name the graph model tests when it builds
        /// destination nodes.
        /// </summary>
        public bool IsMulticast() {
            return (Name == "Multicast");
        }
        virtual internal  bool IsConnected( EthernetNode nodeSrc ){ return true; }
        internal bool ShareVLANID( string id )
        {            
            // An empty id is untagged traffic, which the list never stores, so it always matches.
            return id == "" || VLANID.Contains(id);
        }

        public virtual void CheckForNewParameters( EthernetNode node )
        {
            CheckForNewVLANID(node.VLANID);
        }

        /// <summary>
        /// Appends each id not yet present and raises a VLANIDList change with before and after
        /// strings. For example, list ["a"] merging ["a","b"] becomes "a\nb" with one notice.
        /// </summary>
        private void CheckForNewVLANID(List<string> newVL)
        {
            foreach (string v in newVL)
            {
                if (!VLANID.Contains(v))
                {
                    String oldVLANIDList = VLANIDList;
                    if (v != "")
                    {
                        VLANID.Add(v);
                    }
                    if (!EthernetNode.BlockRaisePropertyChanged)
                        RaisePropertyChanged("VLANIDList", oldVLANIDList, VLANIDList);
                }
            }
        }
    }


    public class IPNode : EthernetNode
    {       
        public List<String> IPAddress { get; set; }
        
        public string IPAddressList
        {
            get { 
                    string List = "";
                    string sep = "";
                    foreach(string s in IPAddress )
                    {
                        List = List + sep + s;
                        sep = "\n";
                    }
                    return List; 
                }
        }

        public IPNode(INode node)
            : base(node)
        {            
            IPAddress = new List<string>();
            IPAddress.Add(node.IPAddress);
        }
        public IPNode()
            : base()
        {
            IPAddress = new List<string>();
        }

        /// <summary>
        /// IP addresses are merged only when the other node is also an IPNode; otherwise only VLAN
        /// ids merge.
        /// </summary>
        public override void CheckForNewParameters( EthernetNode node )
        {
            base.CheckForNewParameters(node);
            IPNode ipNode = node as IPNode;
            if (ipNode != null )
                CheckForNewIP(ipNode.IPAddress);
        }

        /// <summary>
        /// Unlike VLAN ids, empty strings are not filtered out here, and each new address raises
        /// its own IPAddressList notice.
        /// </summary>
        private void CheckForNewIP(List<string> newIp)
        {
            foreach (string v in newIp)
            {
                if (!IPAddress.Contains(v))
                {
                    String oldIPAddressList = IPAddressList;
                    IPAddress.Add(v);
                    if (!EthernetNode.BlockRaisePropertyChanged )
                        RaisePropertyChanged("IPAddressList", oldIPAddressList, IPAddressList);
                }
            }
        }
    }
}
