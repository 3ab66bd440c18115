/*
 * Tracks which SOME/IP services a monitored network node provides and consumes, and rebuilds those
 * lists from observed service discovery (SD) entries and plain SOME/IP messages. For each service,
 * the status bytes together with whether this node sent the message decide the role: provider or
 * consumer. That role picks the collection to update, and the other node is then recorded as
 * consumer or provider. Both update methods return at once for a multicast node, so its lists only
 * change through the constructors. A multicast subclass, a string attribute and a protocol wrapper
 * that compares by value are also included.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using Vector.CANalyzer.IPNetworkMonitor;
using System.Collections.ObjectModel;
using Vector.CANalyzer.Serialization;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Collection
{
	public class SOMEIPNode : IPNode
	{

		ObservableCollection < SOMEIPServiceProviding> _mySOMEIPProvidingServices;
		public ObservableCollection<SOMEIPServiceProviding> MyProvidingServices { get { return _mySOMEIPProvidingServices; } set { _mySOMEIPProvidingServices = value; } }

		ObservableCollection<SOMEIPServiceConsuming> _mySOMEIPConsumingServices;
		public ObservableCollection<SOMEIPServiceConsuming> MyConsumingServices { get { return _mySOMEIPConsumingServices; } set { _mySOMEIPConsumingServices = value; } }
		
		public SOMEIPNode() : base ()
		{
			MyProvidingServices = new ObservableCollection<SOMEIPServiceProviding>();
			MyConsumingServices = new ObservableCollection<SOMEIPServiceConsuming>();
			this.Figure = (Northwoods.GoXam.NodeFigure)47;
		}

		public SOMEIPNode(Vector.CANalyzer.IPNetworkMonitor.INode node) : base (node)
		{
			MyProvidingServices = new ObservableCollection<SOMEIPServiceProviding>();
			MyConsumingServices = new ObservableCollection<SOMEIPServiceConsuming>();
			this.Figure = (Northwoods.GoXam.NodeFigure)47;
		}


		/// <summary>
		/// Counts this node as linked to nodeSrc when any consumed service names nodeSrc as its
		/// provider; the match is by name only, so two nodes with the same name are treated alike.
		/// </summary>
		internal override bool IsConnected(EthernetNode nodeSrc)
		{
			foreach (SOMEIPServiceConsuming srv in MyConsumingServices)
			{
				if (srv.Provider == nodeSrc.Name)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Check if the SOMEIP/SD service is a provider or consumer. You cannot be consumer and provider at the same time
		/// </summary>
		/// <param name="isNotificationSender">true if source of the notification is present</param>
		bool IsServiceSDProvider(List<byte> serviceStatus, bool isNotificationSender)
		{
			// The first status byte that fits the role decides, and the rest are not read. An
			// empty status list returns false, so the service is handled as consumed.
			foreach (byte bStatusSOMEIPSD in serviceStatus)
			{
				StatusSOMEIPSD status = (StatusSOMEIPSD)bStatusSOMEIPSD;
				if (isNotificationSender && status.IsProviderNotification() || !isNotificationSender && status.IsConsumerNotification())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Update the providing or consuming services of a SOMEIP/SD node from received services list
		/// </summary>
		internal void UpdateSOMEIPSDService(List<IService> list, SOMEIPNode node, bool isNotificationSender = true)
		{
			if (IsMulticast())
				return;

			foreach (IService srvc in list)
			{
				// Provider entries are found by SameService or created and added at once; a
				// provider entry is never removed here, only its consumers change.
				if (IsServiceSDProvider(srvc.Status, isNotificationSender))
				{
					SOMEIPServiceProviding prov = MyProvidingServices.FirstOrDefault((a) => a.SameService(srvc));
					if (prov == null)
					{
						prov = new SOMEIPServiceProviding(srvc);
						MyProvidingServices.Add(prov);
					}
					foreach (byte bStatusSOMEIPSD in srvc.Status)
					{
						StatusSOMEIPSD status = (StatusSOMEIPSD)bStatusSOMEIPSD;
						
						// Status is overwritten once per status byte, so after the loop it holds
						// the last byte of the list.
						prov.Status = status;
						if (status.AllowResetTTL())
						{
							prov.ResetTTL();
							prov.StatusSD = "Active";
						}
						switch (status.Value)
						{
							case ServiceStatusSD.kNone:
								break;
							case ServiceStatusSD.kFind:
								break;
							case ServiceStatusSD.kOffer:
								// Only an offer refreshes the stored endpoint, so a provider
								// created from some other status keeps the IpPP passed to its
								// constructor.
								prov.IpPP = srvc.IpPP;
								break;
							case ServiceStatusSD.kOfferStop:
								// OfferStop, SubscribeNack and SubscribeStop remove the peer node,
								// and SubscribeAck adds it. The node argument is not checked for
								// null in this branch.
								prov.RemoveConsumer(node);
								break;
							case ServiceStatusSD.kSubscribe:
								break;
							case ServiceStatusSD.kSubscribeAck:
								prov.AddConsumer(node);
								break;
							case ServiceStatusSD.kSubscribeNack:
								prov.RemoveConsumer(node);
								break;
							case ServiceStatusSD.kSubscribeStop:
								prov.RemoveConsumer(node);
								break;
							case ServiceStatusSD.kNotification:
								break;
							default:
								break;
						}
					}
				}
				else
				{
					// Must not update the multicast (destination node)
					if (node != null && !node.IsMulticast())
					{
						SOMEIPServiceConsuming cons = MyConsumingServices.FirstOrDefault((a) => a.SameService(srvc));
						if (cons == null)
						{
							// A new consumer entry is not added to MyConsumingServices here. It is
							// added only on a SubscribeAck or Notification, so a service that is
							// only found or offered leaves no entry behind.
							cons = new SOMEIPServiceConsuming(srvc);
							// The provider is the opposite of the consumer
							cons.Provider = node.Name;
						}
						else
						{
							// An existing entry only has its event group refreshed from the
							// service option.
							cons.UpdateEventGroup(srvc.Option);
						}
						foreach (byte bStatusSOMEIPSD in srvc.Status)
						{
							StatusSOMEIPSD status = (StatusSOMEIPSD)bStatusSOMEIPSD;

							switch (status.Value)
							{
								case ServiceStatusSD.kNone:
									break;
								case ServiceStatusSD.kFind:
									break;
								case ServiceStatusSD.kOffer:
									break;
								case ServiceStatusSD.kOfferStop:
									cons.Active = false;
									break;
								case ServiceStatusSD.kSubscribe:
									break;
								case ServiceStatusSD.kSubscribeAck:
									if (!MyConsumingServices.Contains(cons))
										MyConsumingServices.Add(cons);
									cons.Active = true;
									break;
								case ServiceStatusSD.kSubscribeNack:
									break;
								case ServiceStatusSD.kSubscribeStop:
									cons.Active = false;
									break;
								case ServiceStatusSD.kNotification:
									if (!MyConsumingServices.Contains(cons))
										MyConsumingServices.Add(cons);
									cons.Active = true;
									break;
								default:
									break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Check if the SOME/IP service is a provider or consumer. You cannot be consumer and provider at the same time
		/// </summary>
		/// <param name="isNotificationSender">true if source of the notification is present</param>
		bool IsServiceProvider(List<byte> serviceStatus, bool isNotificationSender)
		{
			foreach (byte bStatusSOMEIP in serviceStatus)
			{
				// Same rule as IsServiceSDProvider, but the bytes are read as plain SOME/IP
				// statuses.
				StatusSOMEIP status = (StatusSOMEIP)bStatusSOMEIP;
				if (isNotificationSender && status.IsProviderNotification() || !isNotificationSender && status.IsConsumerNotification())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Update the providing or consuming services of a SOMEIP node from received services list
		/// </summary>
		internal void UpdateSOMEIPService(ISOMEIPMessage msg, SOMEIPNode node, bool isNotificationSender = true)
		{
			if (IsMulticast())
				return;

			// The endpoint is taken from the message socket on this node's side: Source when this
			// node sent a provider message, Destination when it received one, and the other way
			// round for consumers.
			INode socket;
			foreach (IService srvc in msg.Services)
			{
				if (IsServiceProvider(srvc.Status, isNotificationSender))
				{
					// Prepare IService for updating the current Provider if necessary
					socket = isNotificationSender ? msg.Source : msg.Destination;
					// IpPP is set on the incoming service before the lookup, so both a new
					// provider and the service being compared carry this message's endpoint.
					srvc.IpPP = new Tuple<string, int, byte>(socket.IPAddress.ToString(), socket.Port, socket.TransportProtocol);

					SOMEIPServiceProviding prov = MyProvidingServices.FirstOrDefault((a) => a.SameService(srvc));
					if (prov == null)
					{
						prov = new SOMEIPServiceProviding(srvc);
						prov.IpPP = srvc.IpPP;
						MyProvidingServices.Add(prov);
					}

					// Add the new consumer
					if (node != null && ! node.IsMulticast())
					{
						// A real peer is recorded as a consumer. A multicast or null peer only
						// increments Counter, so repeated multicast traffic is counted rather than
						// listed.
						prov.AddConsumer(node);
					}
					else  // multicast
					{
						prov.Counter++;
					}
				}
				else // consumer
				{
					if (node != null && ! node.IsMulticast())
					{
						// Prepare IService for updating the current Consumer if necessary 
						socket = isNotificationSender ? msg.Destination : msg.Source;
						srvc.IpPP = new Tuple<string, int, byte>(socket.IPAddress, socket.Port, socket.TransportProtocol);

						SOMEIPServiceConsuming cons = MyConsumingServices.FirstOrDefault((a) => a.SameService(srvc));
						if (cons == null)
						{
							// Unlike the SD path, a consumer created from a plain SOME/IP message
							// is added to the list at once, whatever its status.
							cons = new SOMEIPServiceConsuming(srvc);
							cons.IpPP = srvc.IpPP;
							MyConsumingServices.Add(cons);
							// The provider is the opposite of the consumer
							cons.Provider = node.Name;
						}
						else
						{
							// Refresh current SOMEIPService status
							foreach (byte bStatusSOMEIP in srvc.Status)
							{
								StatusSOMEIP status = (StatusSOMEIP)bStatusSOMEIP;
								cons.Status = status;
								// Counter goes up once per request status byte: a message with two
								// request bytes adds 2, and a message with none leaves it
								// unchanged.
								if (status == (StatusSOMEIP)ServiceStatus.kRequest) // Indicate the flooding effects on SOMEIP Consumer
								{
									cons.Counter++;
								}
							}
						}
						
					}
				}
			}
		}
	}

	public class MulticastSOMEIPNode:SOMEIPNode
	{
		public MulticastSOMEIPNode() : base() 
		{
			this.Figure = (Northwoods.GoXam.NodeFigure)35;
		}

		/// <summary>
		/// The base constructor has already created the collections; they are assigned again here,
		/// and the VLAN id is added to the VLANID list.
		/// </summary>
		public MulticastSOMEIPNode(Vector.CANalyzer.IPNetworkMonitor.INode node,string vlanId) : base (node)
		{
			this.Figure = (Northwoods.GoXam.NodeFigure)35;
			MyProvidingServices = new ObservableCollection<SOMEIPServiceProviding>();
			MyConsumingServices = new ObservableCollection<SOMEIPServiceConsuming>();
			VLANID.Add(vlanId);
		}
	}

	#region EnumValues
	/// <summary>
	/// Attribute that holds one string, fixed at construction and read-only afterwards.
	/// </summary>
	public class StringValue : Attribute
	{
		private readonly string _value;

		public StringValue(string value)
		{
			_value = value;
		}

		public string Value
		{
			get { return _value; }
		}
	}

	/// <summary>
	/// Protocol wrapper that compares by Value rather than by reference; the hash code comes from
	/// the base class.
	/// </summary>
	public class Protocol : _EnumStringValue<kProtocol>
	{
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			Protocol item = obj as Protocol;
			// Null or an object of another type compares unequal.
			if (Object.ReferenceEquals(item, null))
			{
				return false;
			}

			return Value == item.Value;
		}

		public static bool operator ==(Protocol n1, Protocol n2)
		{
			// Two null operands are equal, and null never equals a non-null Protocol. Otherwise
			// the comparison goes through Equals, which also returns false when n2 is null.
			if (Object.ReferenceEquals(n1, null))
			{
				return Object.ReferenceEquals(n2, null);
			}

			return n1.Equals(n2);
		}

		public static bool operator !=(Protocol n1, Protocol n2)
		{
			return !(n1 == n2);
		}

		public Protocol(int val)
		{
			// The int is cut to its low byte before the enum cast, so 300 gives the same value as
			// 44 (300 − 256).
			Value = (kProtocol)((byte)(val));
		}
		public Protocol(kProtocol val)
		{
			Value = val;
		}
	}

	#endregion
}
