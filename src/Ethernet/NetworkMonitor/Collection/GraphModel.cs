/*
 * Keeps the data behind a SOME/IP network diagram: Update sends each message to a per-protocol
 * handler that adds or refreshes nodes in ECU, then adds or removes services on Connection objects
 * held per protocol in AllConnections. Nodes built from a message are matched against stored ones
 * by the EthernetNode equality rules (MAC address, plus channel when enabled). A match is merged
 * into the stored node; otherwise the new node is stored. Each connection handler looks nodes up
 * in ECU, so it must run after the node handler for the same message. ActiveConnections points at
 * one protocol's live collection, chosen by SetActiveProtocol, and StartMeasurement empties the
 * whole model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using Vector.CANalyzer.IPNetworkMonitor;
using Northwoods.GoXam.Model;
using System.Collections.ObjectModel;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Collection
{
	public class GraphModel : GraphLinksModelNodeData<long>
	{
		#region [Properties]

		private ObservableCollection<EthernetNode> mECU;
		/// <summary>
		/// Holds every node passed through AddNode, which also sets its name-occurrence count and
		/// channel visibility.
		/// </summary>
		public ObservableCollection<EthernetNode> ECU
		{
			get
			{
				return mECU;
			}
			set
			{
				mECU = value;
			}
		}
		private ObservableCollection<Connection> mConnections;
		/// <summary>
		/// After SetActiveProtocol this is the same collection object stored in AllConnections, so
		/// updates made there show up here directly.
		/// </summary>
		public ObservableCollection<Connection> ActiveConnections
		{
			get
			{
				return mConnections;
			}
			set
			{
				mConnections = value;
			}
		}
        
		public ObservableCollection<UniversalLinkData> mLinks;
		public ObservableCollection<UniversalLinkData> Links
		{
			get
			{
				return mLinks;
			}
			set
			{
				mLinks = value;
			}
		}

		/// <summary>
		/// Keyed by Protocol object but searched by Protocol.Name in
		/// GetConnectionCollectionForProtocol, which is the only place entries are added.
		/// </summary>
		private Dictionary<Protocol, ObservableCollection<Connection>> allConnections;
		public Dictionary<Protocol, ObservableCollection<Connection>> AllConnections
		{
			get { return allConnections; }
			set { allConnections = value; }
		}
		
		/// <summary>
		/// Within this class it is only created and cleared.
		/// </summary>
		private Dictionary<Protocol, ObservableCollection<EthernetNode>> allNodes;
		public Dictionary<Protocol, ObservableCollection<EthernetNode>> AllNodes
		{
			get { return allNodes; }
			set { allNodes = value; }
		}

		/// <summary>
		/// Receives a protocol the first time a connection collection is made for it, so it lists
		/// protocols in first-seen order.
		/// </summary>
		private System.Collections.ObjectModel.Collection<Protocol> protocols;
		public System.Collections.ObjectModel.Collection<Protocol> Protocols
		{
			get { return protocols; }
			set { protocols = value; }
		}

		/// <summary>
		/// When true, AddNode makes the channel label visible on all nodes once nodes on different
		/// channels exist together.
		/// </summary>
		private Boolean showNodeChannel;
		public Boolean ShowNodeChannel
		{
			get { return showNodeChannel; }
			set { showNodeChannel = value; }
		}

		#endregion

		#region [Public Methods]

		public GraphModel()
			: base()
		{ 
			ECU = new ObservableCollection<EthernetNode>();
			ActiveConnections = new ObservableCollection<Connection>();            
			Protocols = new System.Collections.ObjectModel.Collection<Protocol>();
			AllConnections = new Dictionary<Protocol, ObservableCollection<Connection>>();
			AllNodes = new Dictionary<Protocol, ObservableCollection<EthernetNode>>();
			ShowNodeChannel = false;
		}

		/// <summary>
		/// Counts stored nodes with the same name into NameOccurence. Because nodeToAdd.Name can
		/// include the growing suffix, the third node named "ECU" ends with NameOccurence 2 either
		/// way: it matches "ECU", then "ECU (1)".
		/// </summary>
		internal void AddNode( EthernetNode nodeToAdd )
		{
			foreach (EthernetNode node in ECU)
			{
                // check for name occurence (identical node names)
                if (node.Name.Equals(nodeToAdd.Name))
                {
                    nodeToAdd.NameOccurence += 1;
                }

				//check if we must change visibility of  channel
				if (ShowNodeChannel && nodeToAdd.Channel != node.Channel && ECU.ElementAt(0).ShowChannel == Visibility.Collapsed)
				{
					foreach (EthernetNode n in ECU)
					{
						n.ShowChannel = Visibility.Visible;
					}
				}
			}
			if (ECU.Count > 0)
			{
				// The new node copies the first node's visibility so all nodes stay the same; the
				// very first node keeps the value set by its constructor.
				nodeToAdd.ShowChannel = ECU.ElementAt(0).ShowChannel;
			}
            ECU.Add(nodeToAdd);
		}

		/// <summary>
		/// Returns true only when a node was added to ECU. The connection step comes second because
		/// it finds nodes in ECU. Protocols other than SOME/IP and SOME/IP-SD are ignored and
		/// return false.
		/// </summary>
		public bool Update(Protocol prot, ISOMEIPMessage message)
		{			
			bool ret = false;
			switch (prot.Value)
			{
                case kProtocol.kSOMEIPSD:
                    ret |= UpdateSOMEIP_SDNodeAndService(message);
                    AddSOMEIP_SDConnection(prot, message);
                    break;
				case kProtocol.kSOMEIP:
					ret |= UpdateSOMEIPNodeAndService(message);
					AddSOMEIPConnection(prot, message);                
					break;
			}
			return ret;
		}

		/// <summary>
		/// Subtracts the elapsed interval from each providing service's remaining timeout. At or
		/// below zero it is clamped and marked "Inactive": for example, a timeout of 3 with an
		/// interval of 5 gives 0 and Inactive.
		/// </summary>
		internal void ManagedTimeout(int interval)
		{
			foreach (SOMEIPNode node in ECU)
			{
				foreach (SOMEIPServiceProviding service in node.MyProvidingServices)
				{
					service.Timeout -= interval;
					if (service.Timeout <= 0)
					{
						service.Timeout = 0;
						service.StatusSD = "Inactive";
					}
				}
			}
		}


		/// <summary>
		/// Builds new nodes from the message endpoints and compares them with ECU using ==. A match
		/// is merged through CheckForNewParameters; otherwise the new node is stored. A multicast
		/// destination is never stored, so node_dst passed to the source's service update is null
		/// when no stored node matches it.
		/// </summary>
		private bool UpdateSOMEIP_SDNodeAndService(ISOMEIPMessage msg)
        {
            bool ret = false;

            var srcNode = new SOMEIPNode(msg.Source);
            // A destination named "Multicast" becomes a multicast node tagged with the source's
            // VLAN id.
            var dstNode = ( msg.Destination.Name == "Multicast" ) ? new MulticastSOMEIPNode(msg.Destination, msg.Source.VLANID ) : new SOMEIPNode(msg.Destination);
            SOMEIPNode node_src = ECU.FirstOrDefault(a => a == srcNode) as SOMEIPNode;
            SOMEIPNode node_dst = ECU.FirstOrDefault(a => a == dstNode) as SOMEIPNode;

            // update source node
            if (node_src == null)
            {
                AddNode(srcNode);
                ret = true;
                node_src = srcNode;
            }
            else
            { 
                node_src.CheckForNewParameters(srcNode);
            }

            // if not multicast, add dest node
            if (!dstNode.IsMulticast())
            {
                //update dest node
                if (node_dst == null)
                {
                    AddNode(dstNode);
                    ret = true;
                    node_dst = dstNode;
                }
                else
                {
                    node_dst.CheckForNewParameters(dstNode);
                }

                //update dest node service
                node_dst.UpdateSOMEIPSDService(msg.Services, node_src, false);
            }

            //update src node service
            node_src.UpdateSOMEIPSDService(msg.Services, node_dst, true);

            //return if node has been added or not
            return ret;
        }

		/// <summary>
		/// Stops when a known destination's VLAN list lacks the source's VLAN id. An unknown or
		/// multicast destination only removes OfferStop services from existing connections that
		/// touch the source. A unicast destination adds or removes services on the one connection
		/// between the pair.
		/// </summary>
		private void AddSOMEIP_SDConnection( Protocol protocol, ISOMEIPMessage message )
		{
			//add connection only if VLAN id are the same
			var nodeSrc = ECU.FirstOrDefault(a => a.Equal(message.Source));
			var nodeDst = ECU.FirstOrDefault(a => a.Equal(message.Destination));
			if (nodeDst != null && !nodeDst.ShareVLANID(message.Source.VLANID)) return;

			ObservableCollection<Connection> collec = GetConnectionCollectionForProtocol(protocol);
			List<Connection> tempConnections = new List<Connection>();

			if (nodeDst == null || nodeDst.IsMulticast() )
			{
				// message sent to multiple nodes
				Direction dir = new Direction(Direction.Dir.kFrom);
				foreach (ConnectionSOMEIP connect in collec)
				{
					if (connect.NodeSource == nodeSrc)
					{
						dir.Value = Direction.Dir.kTo;
					}
					else if (connect.NodeDest == nodeSrc)
					{
						dir.Value = Direction.Dir.kFrom;
					}
					else
						continue;
					foreach (IService ser in message.Services)
						foreach (ServiceStatusSD s in ser.Status)
							switch (s)
							{
								
								case ServiceStatusSD.kOfferStop:
									connect.RemoveService(dir, new Tuple<UInt32, int>(ser.Identifier, ser.Instance));
									if(connect.IsEmpty())
									{
										// Empty connections are gathered and removed after the
										// loop, because removing from collec while enumerating it
										// would throw.
										tempConnections.Add(connect);
                                        break;
									}
									break;
							}
				}
				
				// remove empty connection
				if (tempConnections.Count > 0)
				{
					foreach (Connection c in tempConnections)
					{
						collec.Remove(c);
					}
				}
			}
			else // specific IP address
			{
				// Looks for the pair in either orientation. The same orientation gives kTo and the
				// reversed one gives kFrom. If neither exists, a new connection with kTo is made,
				// but it joins collec only on a SubscribeAck.
				ConnectionSOMEIP connectionSrcDst = collec.FirstOrDefault(a => a.NodeSource == nodeSrc && a.NodeDest == nodeDst) as ConnectionSOMEIP;
				Direction dirToDst = new Direction( Direction.Dir.kFrom );
				if (connectionSrcDst == null)
				{
					connectionSrcDst = collec.FirstOrDefault(a => a.NodeSource == nodeDst && a.NodeDest == nodeSrc) as ConnectionSOMEIP;
					if (connectionSrcDst == null)
					{
						connectionSrcDst = new ConnectionSOMEIP( nodeSrc, nodeDst, protocol.Name, 1 );
						dirToDst.Value = Direction.Dir.kTo;
					}
				}
				else
				{
					dirToDst.Value = Direction.Dir.kTo;
				}
				foreach (IService ser in message.Services)
					foreach (ServiceStatusSD s in ser.Status)
						switch (s)
						{
							case ServiceStatusSD.kSubscribeAck:
								if (!collec.Contains(connectionSrcDst))
								{
									collec.Add(connectionSrcDst);
								}
								connectionSrcDst.AddService(dirToDst, new Tuple<UInt32, int>(ser.Identifier, ser.Instance));
								break;
							case ServiceStatusSD.kSubscribeNack:
								connectionSrcDst.RemoveService(dirToDst, new Tuple<UInt32, int>(ser.Identifier, ser.Instance));
								if (connectionSrcDst.IsEmpty())
								{
									collec.Remove(connectionSrcDst);
								}
								break;
							case ServiceStatusSD.kSubscribeStop:
								// SubscribeStop flows the opposite way to the subscription, so the
								// direction is reversed before removal, and restored after it for the
								// next entry.
								dirToDst.Reverse();
								connectionSrcDst.RemoveService(dirToDst, new Tuple<UInt32, int>(ser.Identifier, ser.Instance));
								dirToDst.Reverse();
								if (connectionSrcDst.IsEmpty())
								{
									collec.Remove(connectionSrcDst);
								}
								break;
						}
			}

		}

		/// <summary>
		/// Same node handling as the service-discovery variant, but services are updated from the
		/// whole message rather than its service list.
		/// </summary>
		private bool UpdateSOMEIPNodeAndService(ISOMEIPMessage msg)
		{			
			bool ret = false;

			var srcNode = new SOMEIPNode(msg.Source);
            var dstNode = (msg.Destination.Name == "Multicast") ? new MulticastSOMEIPNode(msg.Destination, msg.Source.VLANID) : new SOMEIPNode(msg.Destination);
			SOMEIPNode node_src = ECU.FirstOrDefault(a => a == srcNode) as SOMEIPNode;
			SOMEIPNode node_dst = ECU.FirstOrDefault(a => a == dstNode) as SOMEIPNode;

			if (node_src == null)
			{
				AddNode(srcNode);
				ret = true;
				node_src = srcNode;
			}
			else
			{
				node_src.CheckForNewParameters(srcNode);
			}

			if( !dstNode.IsMulticast() )
			{	
				if (node_dst == null)
				{
					AddNode(dstNode);
					ret = true;
					node_dst = dstNode;
				}
				else
				{
					node_dst.CheckForNewParameters(dstNode);
				}
				node_dst.UpdateSOMEIPService(msg, node_src, false);
			}

			node_src.UpdateSOMEIPService(msg, node_dst, true);
			return ret;
		}

		/// <summary>
		/// Unlike the service-discovery variant, an unknown destination (including a multicast one
		/// that was never stored) ends processing. Connections are therefore only made between
		/// stored nodes that share a VLAN.
		/// </summary>
		private void AddSOMEIPConnection( Protocol protocol, ISOMEIPMessage message )
		{
			//add connection only if VLAN id are the same
			var nodeSrc = ECU.FirstOrDefault(a => a.Equal(message.Source));
			var nodeDst = ECU.FirstOrDefault(a => a.Equal(message.Destination));
			if (nodeDst == null || !nodeDst.ShareVLANID(message.Source.VLANID)) return;

			ObservableCollection<Connection> collec = GetConnectionCollectionForProtocol(protocol);
			ConnectionSOMEIP connectionSrcDst = collec.FirstOrDefault(a => a.NodeSource == nodeSrc && a.NodeDest == nodeDst) as ConnectionSOMEIP;

			Direction dirToDst = new Direction(Direction.Dir.kFrom);
			if (connectionSrcDst == null)
			{
				connectionSrcDst = collec.FirstOrDefault(a => a.NodeSource == nodeDst && a.NodeDest == nodeSrc) as ConnectionSOMEIP;
				if (connectionSrcDst == null)
				{
					connectionSrcDst = new ConnectionSOMEIP( nodeSrc, nodeDst, protocol.Name, 1 );
					dirToDst.Value = Direction.Dir.kTo;
				}
			}
			else
			{
				dirToDst.Value = Direction.Dir.kTo;
			}
			foreach (IService ser in message.Services)
				foreach (ServiceStatus s in ser.Status)
					switch (s)
					{
						// Notifications and responses record the service in the pair's own
						// direction, adding the connection to collec the first time it is used.
						case ServiceStatus.kNotification:
						case ServiceStatus.kResponse:
							if (!collec.Contains(connectionSrcDst))
							{
								collec.Add(connectionSrcDst);
							}
							connectionSrcDst.AddService(dirToDst, new Tuple<UInt32, int>(ser.Identifier, ser.Instance));
							break;
						case ServiceStatus.kRequestNoReturn:
							if (!collec.Contains(connectionSrcDst))
							{
								collec.Add(connectionSrcDst);
							}
							// A fire-and-forget request records its service on the reverse
							// direction, the same side that responses use. The direction is
							// restored after it for the next entry.
							dirToDst.Reverse();
							connectionSrcDst.AddService(dirToDst, new Tuple<UInt32, int>(ser.Identifier, ser.Instance));
							dirToDst.Reverse();
							break;
					}      			
		}

		/// <summary>
		/// Matches by Name, not by object, so two Protocol instances with the same name share one
		/// collection. When nothing matches, FirstOrDefault on the dictionary yields a default pair
		/// whose Key is null. The new empty collection is then registered and the protocol is
		/// appended to Protocols.
		/// </summary>
		public ObservableCollection<Connection> GetConnectionCollectionForProtocol(Protocol protocol)
		{
			var elem = AllConnections.FirstOrDefault((a) => a.Key.Name == protocol.Name);
			if (elem.Key == null)
			{
				ObservableCollection<Connection> collection = new ObservableCollection<Connection>();
                AllConnections.Add(protocol, collection);
				Protocols.Add(protocol);
				return collection;
			}
			return elem.Value;
		}

		/// <summary>
		/// Clears the collections in place instead of replacing them, so existing references to ECU
		/// and the current ActiveConnections object stay the same objects, now empty.
		/// </summary>
		public void Reset()
		{
			ECU.Clear();
			ActiveConnections.Clear();
			Protocols.Clear();
			AllConnections.Clear();
			AllNodes.Clear();
		}

		/// <summary>
		/// Shares the reference rather than copying it. Calling this for an unseen protocol
		/// registers a new empty collection for it.
		/// </summary>
		public void SetActiveProtocol( Protocol prot )
		{
			this.ActiveConnections = GetConnectionCollectionForProtocol(prot);			
		}

		/// <summary>
		/// Each measurement starts from an empty model.
		/// </summary>
		internal void StartMeasurement()
		{
			this.Reset();
		}

		internal void StopMeasurement()
		{		
		}

		#endregion
	}
}
