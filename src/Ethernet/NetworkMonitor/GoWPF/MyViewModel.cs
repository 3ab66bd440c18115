/*
 * Holds one bindable Visibility value that starts collapsed and raises PropertyChanged only when
 * the value changes.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;


namespace Vector.CANalyzer.Ethernet.NetworkMonitor.GoWPF
{
    public class MyViewModel : INotifyPropertyChanged
    {
        public MyViewModel()
        {
            Visible = Visibility.Collapsed;
        }

        private Visibility _visible;

        public Visibility Visible
        {
            get { return _visible; }
            // The equality check stops repeated notifications when the same value is assigned
            // again.
            set { if (_visible != value) { _visible = value; RaisedPropertyChanged("Visible"); } }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisedPropertyChanged(string propertyname)
        {
            // Copying the delegate first keeps a handler removed after the null check from causing
            // a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyname));
        }
    }
}
