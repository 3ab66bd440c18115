// Stand-in for the GoXam diagram library (namespaces Northwoods.GoXam, Northwoods.GoXam.Model and
// Northwoods.GoXam.Layout), which can't be had here. GoXam is a renderer, so this stand-in draws
// nothing and lays out nothing: it keeps the model, layout and selection that the component sets,
// and gives them back, so that the component's code runs. It holds no licence logic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using Northwoods.GoXam.Layout;
using Northwoods.GoXam.Model;

[assembly: XmlnsDefinition("http://schemas.nwoods.com/GoXam", "Northwoods.GoXam")]

namespace Northwoods.GoXam
{
    /// <summary>The diagram control. It shows the nodes of its model.</summary>
    public class Diagram : Control
    {
        public static string LicenseKey { get; set; }

        public CircularLayout Layout { get; set; }

        public IDiagramModel Model { get; set; }

        public Node SelectedNode { get; set; }

        /// <summary>The template of a node part; its DataContext is the part.</summary>
        public DataTemplate NodeTemplate { get; set; }

        /// <summary>The template of a link part; its DataContext is the part.</summary>
        public DataTemplate LinkTemplate { get; set; }

        /// <summary>Null until the diagram is loaded.</summary>
        public DiagramPanel Panel { get; private set; }

        public Diagram()
        {
            Loaded += (sender, e) => Panel = new DiagramPanel();
        }

        /// <summary>One node part for each node data of the model.</summary>
        public IEnumerable<Node> Nodes
        {
            get { return Model == null ? Enumerable.Empty<Node>() : Model.NodesSource.Cast<object>().Select(data => new Node(data)); }
        }

        /// <summary>Lays the nodes out again; this stand-in draws nothing.</summary>
        public void LayoutDiagram()
        {
        }
    }

    /// <summary>The panel that the diagram draws on.</summary>
    public class DiagramPanel
    {
    }

    /// <summary>The part that shows one node data. This stand-in draws no links.</summary>
    public class Node
    {
        public Node(object data)
        {
            Data = data;
        }

        public object Data { get; private set; }

        public IEnumerable<Link> LinksOutOf
        {
            get { return Enumerable.Empty<Link>(); }
        }

        public IEnumerable<Link> LinksInto
        {
            get { return Enumerable.Empty<Link>(); }
        }
    }

    /// <summary>The part that shows one link data.</summary>
    public class Link
    {
        public object Data { get; set; }
    }

    /// <summary>The shape of a node, by number.</summary>
    public enum NodeFigure
    {
    }

    /// <summary>Holds a node's shape and text on top of each other; it owns the shape's Figure.</summary>
    public class NodePanel : Grid
    {
        public static readonly DependencyProperty FigureProperty =
            DependencyProperty.RegisterAttached("Figure", typeof(NodeFigure), typeof(NodePanel));

        public static NodeFigure GetFigure(DependencyObject element)
        {
            return (NodeFigure)element.GetValue(FigureProperty);
        }

        public static void SetFigure(DependencyObject element, NodeFigure value)
        {
            element.SetValue(FigureProperty, value);
        }
    }

    /// <summary>The shape of a node in its NodePanel.Figure; this stand-in draws no outline.</summary>
    public class NodeShape : Shape
    {
        protected override Geometry DefiningGeometry
        {
            get { return Geometry.Empty; }
        }
    }

    /// <summary>Holds the parts of a link.</summary>
    public class LinkPanel : Grid
    {
    }

    /// <summary>The line of a link between its nodes; this stand-in routes no line.</summary>
    public class LinkShape : Shape
    {
        protected override Geometry DefiningGeometry
        {
            get { return Geometry.Empty; }
        }
    }

    /// <summary>Base of the value converters used in diagram templates.</summary>
    public class Converter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

namespace Northwoods.GoXam.Model
{
    /// <summary>A diagram model: the collection of node data.</summary>
    public interface IDiagramModel
    {
        IEnumerable NodesSource { get; set; }
    }

    /// <summary>A diagram model that also holds link data.</summary>
    public interface ILinksModel : IDiagramModel
    {
        IEnumerable LinksSource { get; set; }
    }

    /// <summary>A model of nodes and links; the paths name the data properties that join them.</summary>
    public class GraphLinksModel<NodeType, NodeKey, PortKey, LinkType> : ILinksModel
    {
        public string NodeKeyPath { get; set; }
        public string LinkFromPath { get; set; }
        public string LinkToPath { get; set; }
        public IEnumerable NodesSource { get; set; }
        public IEnumerable LinksSource { get; set; }
    }

    /// <summary>Node data with a key, telling its listeners of property changes.</summary>
    public class GraphModelNodeData<NodeKey> : INotifyPropertyChanged
    {
        public NodeKey Key { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>Node data of a model with links.</summary>
    public class GraphLinksModelNodeData<NodeKey> : GraphModelNodeData<NodeKey>
    {
    }

    /// <summary>Link data of any model.</summary>
    public class UniversalLinkData
    {
    }
}

namespace Northwoods.GoXam.Layout
{
    public enum CircularSorting
    {
        Forwards,
        Ascending,
        Optimized
    }

    /// <summary>A node as the circular layout places it.</summary>
    public class CircularVertex
    {
        public Node Node { get; set; }
    }

    /// <summary>Places the nodes on a circle, in the order that Sorting and Comparer give.</summary>
    public class CircularLayout
    {
        public IComparer<CircularVertex> Comparer { get; set; }
        public CircularSorting Sorting { get; set; }
        public double StartAngle { get; set; }
        public double Spacing { get; set; }
    }
}
