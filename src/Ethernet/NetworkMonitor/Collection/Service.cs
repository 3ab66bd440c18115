using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Vector.CANalyzer.IPNetworkMonitor;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Collection
{
	/// <summary>
	/// A service that a node provides or consumes, copied from the IService of a message. The
	/// values shown in the info panel tell their changes.
	/// </summary>
	public class Service : INotifyPropertyChanged
	{
		private string _eventGroup;
		private int _counter;

		public Service(IService service)
		{
			Identifier = service.Identifier;
			Name = service.Name;
			Instance = service.Instance;
			Version = service.Version;
			TTL = service.TTL;
			_eventGroup = service.Option;
			IpPP = service.IpPP;
		}

		public uint Identifier { get; private set; }
		public string Name { get; private set; }
		public int Instance { get; private set; }
		public byte Version { get; private set; }
		/// <summary>Time to live, in seconds.</summary>
		public byte TTL { get; private set; }
		public Tuple<String, int, byte> IpPP { get; set; }

		/// <summary>The option text of the service.</summary>
		public string EventGroup
		{
			get { return _eventGroup; }
			protected set
			{
				_eventGroup = value;
				NotifyPropertyChanged("EventGroup");
			}
		}

		public int Counter
		{
			get { return _counter; }
			set
			{
				_counter = value;
				NotifyPropertyChanged("Counter");
			}
		}

		/// <summary>
		/// A service is known by its identifier and its instance.
		/// </summary>
		public bool SameService(IService service)
		{
			return Identifier == service.Identifier && Instance == service.Instance;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public void NotifyPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// A service that a node offers, with the nodes that consume it.
	/// </summary>
	public class SOMEIPServiceProviding : Service
	{
		private string _statusSD;
		// Kept as nodes, so ConsumersList shows their names as they read now.
		private readonly List<SOMEIPNode> consumers = new List<SOMEIPNode>();

		public SOMEIPServiceProviding(IService service)
			: base(service)
		{
		}

		public StatusSOMEIPSD Status { get; set; }

		/// <summary>
		/// Milliseconds left before the offer runs out; GraphModel.ManagedTimeout counts it down.
		/// </summary>
		public int Timeout { get; set; }

		/// <summary>"Active" while the offer lives, "Inactive" once its time to live is over.</summary>
		public string StatusSD
		{
			get { return _statusSD; }
			set
			{
				if (_statusSD != value)
				{
					_statusSD = value;
					NotifyPropertyChanged("StatusSD");
				}
			}
		}

		/// <summary>
		/// The consumers' names, one a line.
		/// </summary>
		public string ConsumersList
		{
			get { return String.Join("\n", consumers.Select(node => node.Name)); }
		}

		public void ResetTTL()
		{
			Timeout = TTL * 1000;
		}

		public void AddConsumer(SOMEIPNode node)
		{
			if (!consumers.Contains(node))
			{
				consumers.Add(node);
				NotifyPropertyChanged("ConsumersList");
			}
		}

		/// <summary>
		/// A node that is not held, or null for a stop offer sent to multicast, changes nothing.
		/// </summary>
		public void RemoveConsumer(SOMEIPNode node)
		{
			if (consumers.Remove(node))
				NotifyPropertyChanged("ConsumersList");
		}
	}

	/// <summary>
	/// A service that a node uses, with the name of the node that provides it.
	/// </summary>
	public class SOMEIPServiceConsuming : Service
	{
		private string _provider;

		public SOMEIPServiceConsuming(IService service)
			: base(service)
		{
		}

		public StatusSOMEIP Status { get; set; }

		public bool Active { get; set; }

		public string Provider
		{
			get { return _provider; }
			set
			{
				_provider = value;
				NotifyPropertyChanged("Provider");
			}
		}

		public void UpdateEventGroup(string eventGroup)
		{
			EventGroup = eventGroup;
		}
	}
}
