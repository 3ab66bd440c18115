using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.Collection
{
	/// <summary>
	/// The way a service travels on a connection: kTo from NodeSource to NodeDest, kFrom back.
	/// </summary>
	public class Direction
	{
		public enum Dir
		{
			kFrom,
			kTo
		}

		public Dir Value { get; set; }

		public Direction(Dir value)
		{
			Value = value;
		}

		public void Reverse()
		{
			Value = (Value == Dir.kTo) ? Dir.kFrom : Dir.kTo;
		}
	}

	/// <summary>
	/// Link data of the diagram between two nodes. From and To are the nodes' keys, as the model's
	/// LinkFromPath and LinkToPath name them.
	/// </summary>
	public class Connection : INotifyPropertyChanged
	{
		public enum kHighLight
		{
			kNone,
			kSelected
		}

		private kHighLight _highlight = kHighLight.kNone;

		public Connection(EthernetNode nodeSource, EthernetNode nodeDest)
		{
			NodeSource = nodeSource;
			NodeDest = nodeDest;
		}

		public EthernetNode NodeSource { get; private set; }
		public EthernetNode NodeDest { get; private set; }

		public string From
		{
			get { return NodeSource.Key; }
		}

		public string To
		{
			get { return NodeDest.Key; }
		}

		public kHighLight Highlight
		{
			get { return _highlight; }
			set
			{
				if (_highlight != value)
				{
					_highlight = value;
					PropertyChangedEventHandler handler = PropertyChanged;
					if (handler != null)
						handler(this, new PropertyChangedEventArgs("Highlight"));
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	/// <summary>
	/// A connection that carries SOME/IP services. It keeps the (service id, instance) pairs that
	/// travel each way, and is empty when neither way carries one.
	/// </summary>
	public class ConnectionSOMEIP : Connection
	{
		private readonly HashSet<Tuple<UInt32, int>> servicesTo = new HashSet<Tuple<UInt32, int>>();
		private readonly HashSet<Tuple<UInt32, int>> servicesFrom = new HashSet<Tuple<UInt32, int>>();

		/// <summary>
		/// Nothing reads the protocol name or the weight, not even the link template, so they
		/// are not kept.
		/// </summary>
		public ConnectionSOMEIP(EthernetNode nodeSource, EthernetNode nodeDest, string protocolName, int weight)
			: base(nodeSource, nodeDest)
		{
		}

		private HashSet<Tuple<UInt32, int>> Services(Direction dir)
		{
			return (dir.Value == Direction.Dir.kTo) ? servicesTo : servicesFrom;
		}

		public void AddService(Direction dir, Tuple<UInt32, int> service)
		{
			Services(dir).Add(service);
		}

		/// <summary>
		/// A pair that the direction does not carry changes nothing.
		/// </summary>
		public void RemoveService(Direction dir, Tuple<UInt32, int> service)
		{
			Services(dir).Remove(service);
		}

		public bool IsEmpty()
		{
			return servicesTo.Count == 0 && servicesFrom.Count == 0;
		}
	}
}
