/*
 * Draws Ethernet nodes on a circular GoXam diagram with the active connections as links, and adds
 * a side panel with protocol radio buttons, SOME/IP service lists and an info column that can be
 * docked. The constructor binds a GraphLinksModel to the ECU and ActiveConnections collections of
 * networkGraphModel. TimerElapsed feeds messages into that model one protocol at a time, adds a
 * radio button for each new protocol and lays the diagram out again when an update reports a
 * change. Choosing a protocol reassigns the links and calls HighlightSelectedNode, which marks the
 * selected node and its neighbours and binds the service lists to that node. The grid splitter
 * handlers share DoCancelDrag and WidthBeforeDocking to switch the info column between docked and
 * open.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Northwoods.GoXam;
using Northwoods.GoXam.Layout;
using Northwoods.GoXam.Model;
using Vector.CANalyzer.Ethernet.NetworkMonitor.Collection;
using Vector.CANalyzer.Ethernet.NetworkMonitor.Resource;
using Vector.CANalyzer.IPNetworkMonitor;

namespace Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF
{
	/// <summary>
	/// Interaction logic for NetworkMonitor.xaml
	/// </summary>
	public partial class NetworkMonitor : UserControl
	{
		// this holds a GraphModel that can be accessed outside this class when the NetworkMonitor object is created in plugin
		public GraphModel networkGraphModel = new GraphModel();
		/// <summary>
		/// RefreshNodeName and HideGridProtocols read this without a null check, so it must be
		/// assigned before either of them is called.
		/// </summary>
		public CfgOptions MyOptions { get; set; }

		/// <summary>
		/// Created in the constructor; SortLayout and SetSpacing change this instance in place.
		/// </summary>
		private CircularLayout MyCircularLayout { get; set; }

		private DiagramPanel _myDiagramPanel;
		private DiagramPanel MyDiagramPanel
		{
			get
			{
				return this._myDiagramPanel;
			}
			set
			{
				this._myDiagramPanel = value;
			}
		}

		public MyViewModel ViewModel { get; set; }

		/// <summary>
		/// Key of the node that myDiagram_Loaded selects again; an empty string means no node is
		/// selected.
		/// </summary>
		private string MySelectedNodeKey { get; set; }

		private ForLicense ForLicense { get; set; }

		/// <summary>
		/// Set only after InitializeComponent, so UpdateNodeSelection ignores any radio button
		/// events raised while the XAML loads.
		/// </summary>
		private bool InitDone = false;

		public NetworkMonitor()
		{
			// With no current WPF Application, a ForLicense application is created with explicit
			// shutdown; otherwise the current application is cast with as, which yields null if it
			// is some other type.
			if (System.Windows.Application.Current == null)
			{
				ForLicense = new ForLicense { ShutdownMode = ShutdownMode.OnExplicitShutdown };
			}
			else
			{
				ForLicense = System.Windows.Application.Current as ForLicense;
			}
			Diagram.LicenseKey = "<GOXAM_LICENSE_KEY>";

			InitializeComponent();
			// next line is for preventing a design damage
			this.Style = (Style)FindResource(typeof(UserControl));

			InitDone = true;

			try
			{
			// Nodes are keyed by EthernetNode.Key, and links join those keys through
			// Connection.From and To; node and link data come straight from networkGraphModel.
			var model = new GraphLinksModel<EthernetNode, string, string, Connection>();

			model.NodeKeyPath = "Key";
			model.LinkFromPath = "From";
			model.LinkToPath = "To";
			model.NodesSource = networkGraphModel.ECU;
			model.LinksSource = networkGraphModel.ActiveConnections;

			MyCircularLayout = new CircularLayout();
			// MyComparer orders vertices by node Name and is used by the Ascending sorting.
			MyCircularLayout.Comparer = new MyComparer();
			MyCircularLayout.Sorting = CircularSorting.Ascending;
			MyCircularLayout.StartAngle = 0;
			MyCircularLayout.Spacing = 50;


			myDiagram.Layout = MyCircularLayout;
			// Set after the layout is assigned to the diagram, so it overrides the 0 set above.
			MyCircularLayout.StartAngle = -90;

			myDiagram.Model = model;

			// Runs after the model is set, so the Checked handler of the first button can refresh
			// the links against it.
			foreach (var prot in networkGraphModel.Protocols)
				AddNewRadioButtonProtocol(prot);

			// Turns EthernetNode change notifications back on; the docked state of the info column
			// turns them off.
			EthernetNode.BlockRaisePropertyChanged = false;
			ViewModel = new MyViewModel();
			DataContext = ViewModel;
			MySelectedNodeKey = "";
			}
			catch (Exception e)
			{
				Console.WriteLine("EXCEPTION " + e.Message);
			}
		}

		/// <summary>
		/// Adds at most one button per protocol name, and the button's Tag holds the Protocol for
		/// UpdateProtocolSelection. Checking the first button raises Checked, so the first protocol
		/// seen becomes the active one.
		/// </summary>
		public void AddNewRadioButtonProtocol(Protocol prot)
		{
			// Each button's Tag must be a Protocol, because Name is read from it directly.
			foreach (var item in RBProtocols.Children.OfType<RadioButton>())
			{
				if ((item.Tag as Protocol).Name == prot.Name)
				{
					return;
				}
			}

			var MyRB = new RadioButton { Content = prot.Name };
			MyRB.Checked += UpdateProtocolSelection;
			MyRB.Tag = prot;

			// Uses existing event mechanism for refreshing the selection which forces the node selection to be refreshed
			RBProtocols.Children.Add(MyRB);
			if (RBProtocols.Children.OfType<RadioButton>().Count() == 1)
				MyRB.IsChecked = true;

			// Set Expander for SOME/IP Messages visible, expand it
			switch (prot.Value)
			{
				case kProtocol.kEth:
					break;
				case kProtocol.kIPv4:
					break;
				case kProtocol.kIPv6:
					break;
				case kProtocol.kSOMEIPSD:
				case kProtocol.kSOMEIP:
					{
						ExpanderSOMEIP.Visibility = Visibility.Visible;
						ExpanderSOMEIP.IsExpanded = true;
						break;
					}
				case kProtocol.kTCP:
					break;
				case kProtocol.kUDP:
					break;
			}
		}

		#region Events
		/// <summary>
		/// Hands the first checked button's protocol to networkGraphModel, then refreshes the links
		/// and highlights through UpdateNodeSelection. If no button is checked, the active protocol
		/// stays as it was.
		/// </summary>
		public void UpdateProtocolSelection(object sender, RoutedEventArgs e)
		{
			// Find checked radio button
			foreach (var item in RBProtocols.Children.OfType<RadioButton>())
			{
				if (item.IsChecked.Value)
				{
					networkGraphModel.SetActiveProtocol(item.Tag as Protocol);
					break;
				}
			}

			UpdateNodeSelection(sender, e);
		}

		public void UpdateNodeSelection(object sender, RoutedEventArgs e)
		{
			if (!InitDone) return;

			if (myDiagram == null) return;

			if (myDiagram.Model != null)
			{
				// Get node model and links
				var tmpModel = myDiagram.Model as GraphLinksModel<EthernetNode, string, string, Connection>;
				if (tmpModel != null)
				{
					// set active connections
					tmpModel.LinksSource = networkGraphModel.ActiveConnections;
				}
			}
			// store selected node in order to re-select again after updating the network graph
			if (myDiagram.SelectedNode != null)
				MySelectedNodeKey = ((myDiagram.SelectedNode.Data) as EthernetNode).Key;
			else
				MySelectedNodeKey = "";
			HighlightSelectedNode();
		}

		/// <summary>
		/// Returns the view to empty: service lists, stored selection, protocol buttons, graph
		/// data, and every info expander except ExpanderSelectedNode.
		/// </summary>
		public void Reset()
		{
			MyProvideService.Clear();
			MyConsumeService.Clear();

			MyProvideService = new ObservableCollection<SOMEIPServiceProviding>();
			MyConsumeService = new ObservableCollection<SOMEIPServiceConsuming>();

			MySelectedNodeKey = "";

			// Clear protocol list for radio buttons
			var listRadioButtons = new List<RadioButton>();
			foreach (var item in RBProtocols.Children.OfType<RadioButton>())
			{
				listRadioButtons.Add(item);
			}
			foreach (var rb in listRadioButtons)
			{
				RBProtocols.Children.Remove(rb);
			}

			networkGraphModel.Reset();

			//collapse all expander in info panel
			foreach(var expander in PanelInfo.Children.OfType<Expander>())
			{
				if(expander.Name != "ExpanderSelectedNode")
				{
					expander.Visibility = Visibility.Collapsed;
				}
			}
		}
		
		/// <summary>
		/// 0 selects Ascending (by name through MyComparer), 1 selects Optimized and 2 selects
		/// Forwards; any other value leaves the sorting unchanged.
		/// </summary>
		public void SortLayout(int layout)
		{
			switch (layout)
			{
				case 0:
					MyCircularLayout.Sorting = CircularSorting.Ascending;
					break;
				case 1:
					MyCircularLayout.Sorting = CircularSorting.Optimized;
					break;
				case 2:
					MyCircularLayout.Sorting = CircularSorting.Forwards;
					break;
			}
		}

		/// <summary>
		/// Toggles the legend between Visible and Hidden and returns true when it is now visible.
		/// </summary>
		public bool SetLegend()
		{
			Legend.Visibility = Legend.Visibility == Visibility.Visible ? Visibility.Hidden : Visibility.Visible;
			return (Legend.Visibility == Visibility.Visible);
		}
		#endregion

		#region Update
		internal class MyComparer : IComparer<CircularVertex>
		{
			/// <summary>
			/// Compares node names with String.Compare, so "ECU_A" sorts before "ECU_B"; both
			/// vertices must carry EthernetNode data.
			/// </summary>
			public int Compare(CircularVertex cv1, CircularVertex cv2)
			{
				EthernetNode en1 = cv1.Node.Data as EthernetNode;
				EthernetNode en2 = cv2.Node.Data as EthernetNode;

				return String.Compare(en1.Name, en2.Name);
			}
		}

		/// <summary>
		/// Resets every node and link to kNone, then marks as kSelected the selected node, the
		/// destination of each outgoing link, the source of each incoming link, and those links.
		/// With a node selected, it binds both list views to that node's SOME/IP services; with no
		/// selection, it gives them empty bindings.
		/// </summary>
		private void HighlightSelectedNode()
		{
			// clear all nodes and connections to default
			Node node = myDiagram.SelectedNode;

			foreach (EthernetNode ec in myDiagram.Model.NodesSource)
				ec.Highlight = EthernetNode.kHighLight.kNone;

			foreach (Connection con in ((ILinksModel)myDiagram.Model).LinksSource)
				con.Highlight = Connection.kHighLight.kNone;

			if (node != null)
			{
				// refresh node data
				EthernetNode ethNode = node.Data as EthernetNode;
				if (ethNode == null)
				{
					return;
				}
				ethNode.Highlight = EthernetNode.kHighLight.kSelected;

				foreach (var link in node.LinksOutOf)
				{
					var nCon = link.Data as Connection;
					nCon.NodeDest.Highlight = EthernetNode.kHighLight.kSelected;
					nCon.Highlight = Connection.kHighLight.kSelected;
				}

				foreach (var link in node.LinksInto)
				{
					var nCon = link.Data as Connection;
					nCon.Highlight = Connection.kHighLight.kSelected;
					nCon.NodeSource.Highlight = EthernetNode.kHighLight.kSelected;
				}

				// The selected node must be a SOMEIPNode for its service collections to be read.
				MyProvideService = (ethNode as SOMEIPNode).MyProvidingServices;
				// Binding again after the property is replaced makes the list view read the new
				// collection.
				Binding bind = new Binding("MyProvideService")
				{
					Source = this
				};
				lvServiceProviding.SetBinding(ItemsControl.ItemsSourceProperty, bind);

				MyConsumeService = (ethNode as SOMEIPNode).MyConsumingServices;
				bind = new Binding("MyConsumeService")
				{
					Source = this
				};
				lvServiceConsuming.SetBinding(ItemsControl.ItemsSourceProperty, bind);
			}
			else // no selection -> empty binding
			{
				lvServiceProviding.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());
				lvServiceConsuming.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());
			}
		}
		#endregion

		#region NetworkMonitor Properties

		/// <summary>
		/// The getter creates an empty collection on first read, so it never returns null.
		/// </summary>
		public ObservableCollection<SOMEIPServiceProviding> _MyProvideService;

		public ObservableCollection<SOMEIPServiceProviding> MyProvideService
		{
			get
			{
				if (_MyProvideService == null)
				{
					_MyProvideService = new ObservableCollection<SOMEIPServiceProviding>();
				}

				return _MyProvideService;
			}

			set
			{
				_MyProvideService = value;
			}
		}

		public ObservableCollection<SOMEIPServiceConsuming> _MyConsumeService;
		public ObservableCollection<SOMEIPServiceConsuming> MyConsumeService
		{
			get
			{
				if (_MyConsumeService == null)
				{
					_MyConsumeService = new ObservableCollection<SOMEIPServiceConsuming>();
				}

				return _MyConsumeService;
			}

			set
			{
				_MyConsumeService = value;
			}
		}
		#endregion

		/// <summary>
		/// Receives a tick interval and messages grouped by protocol number. It first lets
		/// networkGraphModel handle timeouts, then for each protocol makes sure a button exists,
		/// applies every message and redraws the highlights.
		/// </summary>
		public void TimerElapsed(int interval, Dictionary<int, List<ISOMEIPMessage>> myList)
		{
			// loop on all protocol/message list
			networkGraphModel.ManagedTimeout(interval);

			foreach (var item in myList)
			{
				var protocol = new Protocol(item.Key);

				AddNewRadioButtonProtocol(protocol);

				bool bRefresh = false;
				foreach (var message in item.Value)
				{
					// Once any message reports a change, the flag stays true: results false, true,
					// false give true, so the layout runs once for that protocol.
					bRefresh |= networkGraphModel.Update(protocol, message);
				}

				HighlightSelectedNode();

				if (bRefresh)
				{
					//update diagram
					myDiagram.LayoutDiagram();
				}
			}
		}

		/// <summary>
		/// Applies the UniqueName option to all nodes and raises Name again for nodes whose
		/// NameOccurence is above 0. While a node is selected, it also makes each provided service
		/// refresh its ConsumersList.
		/// </summary>
		public void RefreshNodeName()
		{
			EthernetNode.UseUniqueName = MyOptions.UniqueName;

			foreach (EthernetNode node in networkGraphModel.ECU)
			{
				if (node.NameOccurence > 0)
				{
					node.RaisePropertyChanged("Name");
					if (myDiagram.SelectedNode != null)
					{
						// refresh the consumer names shown for the selected node
						foreach (Service service in MyProvideService)
						{
							service.NotifyPropertyChanged("ConsumersList");
						}
					}
				}
			}
		}

		public void SetSpacing(int spacing)
		{
			MyCircularLayout.Spacing = spacing;
		}

		/// <summary>
		/// The values 0 and 1 match the int overload of SetIsExpanded.
		/// </summary>
		internal enum IndexExpander
		{
			kINFO,      // Node Properties
			kSOME_IP		// SOME/IP Properties
		}

		internal bool IsExpanderExpanded(IndexExpander index)
		{
			switch (index)
			{
				case IndexExpander.kINFO:
					return ExpanderSelectedNode.IsExpanded;
				case IndexExpander.kSOME_IP:
					return ExpanderSOMEIP.IsExpanded;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// The int is cast without a range check; any value other than 0 or 1 matches no case and
		/// changes nothing.
		/// </summary>
		internal void SetIsExpanded(int index, bool value)
		{
			SetIsExpanded((IndexExpander)index, value);
		}

		/// <summary>
		/// Sets the expanded state of an info panel expander
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		internal void SetIsExpanded(IndexExpander index, bool value)
		{
			switch (index)
			{
				case IndexExpander.kINFO:
					ExpanderSelectedNode.IsExpanded = value;
					break;
				case IndexExpander.kSOME_IP:
					ExpanderSOMEIP.IsExpanded = value;
					break;
			}
		}

		/// <summary>
		/// Item1 is the current width of the info column and Item2 the width to restore when it
		/// opens. Setting Item1 to 0 docks the column: notifications are blocked, the minimum width
		/// drops to 0, DoCancelDrag is set and the splitter arrows are flipped.
		/// </summary>
		internal Tuple<double, double> PanelInfoWidth
		{
			get
			{
				return new Tuple<double, double>(ColumnDefinitionInfoPanel.ActualWidth, WidthBeforeDocking.Value);
			}

			set
			{
				if (value.Item1 == 0)
				{
					EthernetNode.BlockRaisePropertyChanged = true;
					ColumnDefinitionInfoPanel.MinWidth = 0;
					DoCancelDrag = true;
					// ApplyTemplate ensures the template parts exist before FindName looks them
					// up.
					MyGridSplitter.ApplyTemplate();
					var t = MyGridSplitter.Template;

					var polyUpLeft = (Polygon)t.FindName("PolygonUpToLeft", MyGridSplitter);
					polyUpLeft.Visibility = Visibility.Hidden;

					var polyUpRight = (Polygon)t.FindName("PolygonUpToRight", MyGridSplitter);
					polyUpRight.Visibility = Visibility.Visible;

					var polyDownLeft = (Polygon)t.FindName("PolygonDownToLeft", MyGridSplitter);
					polyDownLeft.Visibility = Visibility.Hidden;

					var polyDownRight = (Polygon)t.FindName("PolygonDownToRight", MyGridSplitter);
					polyDownRight.Visibility = Visibility.Visible;
				}

				ColumnDefinitionInfoPanel.Width = new GridLength(value.Item1);
				WidthBeforeDocking = new GridLength(value.Item2);
			}
		}
		/// <summary>
		/// Item1 is the selected-node expander and Item2 the SOME/IP expander.
		/// </summary>
		internal Tuple<bool, bool> PanelInfoExpanderStatus
		{
			get
			{
				return new Tuple<bool, bool>(ExpanderSelectedNode.IsExpanded, 
					                           ExpanderSOMEIP.IsExpanded);
			}

			set
			{
				ExpanderSelectedNode.IsExpanded = value.Item1;
				ExpanderSOMEIP.IsExpanded = value.Item2;
			}
		}

		#region GridSplitter
		/// <summary>
		/// Width saved when the column is docked and restored when it is reopened.
		/// </summary>
		private GridLength WidthBeforeDocking { get; set; }
		/// <summary>
		/// Decides how the drag that comes with a double click is handled: if the column is at
		/// width 0 the drag is allowed, otherwise it is cancelled.
		/// </summary>
		private void GridSplitter_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Notify mouse up/down handling of a double click by
			// cancel drag when right column width was open
			if (ColumnDefinitionInfoPanel.Width == new GridLength(0))
			{
				DoCancelDrag = false;
			}
			else
			{
				DoCancelDrag = true; // cancel the drag to the original width before the mouse double click
			}
		}
		/// <summary>
		/// True while docked, so DragStarted cancels any drag and DragCompleted reopens the column.
		/// False while open, so a short drag docks it.
		/// </summary>
		private bool DoCancelDrag { get; set; }
		private void MyGridSplitter_DragStarted(object sender, DragStartedEventArgs e)
		{
			if (DoCancelDrag)
				MyGridSplitter.CancelDrag();
		}
		private void MyGridSplitter_DragCompleted(object sender, DragCompletedEventArgs e)
		{
			if (DoCancelDrag)
			{
				// A drag counts as a click only if the mouse ends within 10 units either side of
				// the splitter: X = 4 reopens the column, X = 25 leaves it docked.
				if (Mouse.GetPosition(MyGridSplitter).X > -10 && Mouse.GetPosition(MyGridSplitter).X < 10)
				{
					ColumnDefinitionInfoPanel.Width = WidthBeforeDocking;
					ColumnDefinitionInfoPanel.MinWidth = 50;

					EthernetNode.BlockRaisePropertyChanged = false;
					var t = MyGridSplitter.Template;

					var polyUpLeft = (Polygon)t.FindName("PolygonUpToLeft", MyGridSplitter);
					polyUpLeft.Visibility = Visibility.Visible;

					var polyUpRight = (Polygon)t.FindName("PolygonUpToRight", MyGridSplitter);
					polyUpRight.Visibility = Visibility.Hidden;

					var polyDownLeft = (Polygon)t.FindName("PolygonDownToLeft", MyGridSplitter);
					polyDownLeft.Visibility = Visibility.Visible;

					var polyDownRight = (Polygon)t.FindName("PolygonDownToRight", MyGridSplitter);
					polyDownRight.Visibility = Visibility.Hidden;

					DoCancelDrag = false;
				}
			}
			else
			{
				// A drag that was not cancelled and ended within 10 units of the splitter docks
				// the column. It saves the current width, sets the width to 0 and blocks node
				// notifications.
				if (
					!e.Canceled
					&& Mouse.GetPosition(MyGridSplitter).X > -10
					&& Mouse.GetPosition(MyGridSplitter).X < 10
					)
				{
					WidthBeforeDocking = ColumnDefinitionInfoPanel.Width;
					ColumnDefinitionInfoPanel.Width = new GridLength(0);

					EthernetNode.BlockRaisePropertyChanged = true;
					ColumnDefinitionInfoPanel.MinWidth = 0;
					var t = MyGridSplitter.Template;

					var polyUpLeft = (Polygon)t.FindName("PolygonUpToLeft", MyGridSplitter);
					polyUpLeft.Visibility = Visibility.Hidden;

					var polyUpRight = (Polygon)t.FindName("PolygonUpToRight", MyGridSplitter);
					polyUpRight.Visibility = Visibility.Visible;

					var polyDownLeft = (Polygon)t.FindName("PolygonDownToLeft", MyGridSplitter);
					polyDownLeft.Visibility = Visibility.Hidden;

					var polyDownRight = (Polygon)t.FindName("PolygonDownToRight", MyGridSplitter);
					polyDownRight.Visibility = Visibility.Visible;

					DoCancelDrag = true;
				}
			}
		}
		#endregion
		/// <summary>
		/// ViewModel must already exist; the same flag goes to the view model, to EthernetNode and
		/// to networkGraphModel.
		/// </summary>
		internal void UseChannel(bool useChannel)
		{
			ViewModel.Visible = (useChannel) ? Visibility.Visible : Visibility.Collapsed;
			EthernetNode.UseChannel = useChannel;
			networkGraphModel.ShowNodeChannel = useChannel;
		}

		/// <summary>
		/// Clears all state through Reset and keeps the diagram's current panel if there is one.
		/// </summary>
		internal void StartMeasurement()
		{
			Reset();
			if (myDiagram.Panel != null)
			{
				MyDiagramPanel = myDiagram.Panel;
			}
		}
		/// <summary>
		/// Selects again the node whose Key equals MySelectedNodeKey, then redraws the highlights;
		/// with an empty key only the highlights are redrawn.
		/// </summary>
		private void myDiagram_Loaded(object sender, RoutedEventArgs e)
		{
			if (MySelectedNodeKey != "")
			{
				var i = myDiagram.Nodes.GetEnumerator();
				while (i.MoveNext())
				{
					var ethN = i.Current.Data as EthernetNode;
					// Every diagram node's Data must be an EthernetNode, because Key is read
					// without a null check.
					if (ethN.Key == MySelectedNodeKey)
						myDiagram.SelectedNode = i.Current;
				}
			}
			HighlightSelectedNode();
		}

		/// <summary>
		/// A red fill with white text marks the close box while the mouse is over it.
		/// </summary>
		private void BoxClosePolygon_MouseEnter(object sender, MouseEventArgs e)
		{
			BoxClosePolygon.Fill = new SolidColorBrush(Colors.Red);
			BoxCloseText.Foreground = new SolidColorBrush(Colors.White);
		}

		private void BoxClosePolygon_MouseLeave(object sender, MouseEventArgs e)
		{
			BoxClosePolygon.Fill = null;
			BoxCloseText.Foreground = new SolidColorBrush(Colors.Black);
		}

		private void BoxClosePolygon_MouseUp(object sender, MouseButtonEventArgs e)
		{
			HideGridProtocols(true);
		}
		/// <summary>
		/// Shows or hides the protocol box and stores the choice in MyOptions.HideProtocols.
		/// </summary>
		internal void HideGridProtocols(bool hide)
		{
			BoxProtocols.Visibility = (hide) ? Visibility.Hidden : Visibility.Visible;
			MyOptions.HideProtocols = hide;
		}
	}
}
