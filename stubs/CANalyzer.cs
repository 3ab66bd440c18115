// Stand-in for the host application's API (namespace Vector.CANalyzer), which can't be had here.
// It holds only the members that the component calls; the host itself is not rebuilt.
namespace Vector.CANalyzer
{
    /// <summary>The host application, as the component sees it.</summary>
    public interface IApplication
    {
        /// <summary>Opens the host's help on the page with this id.</summary>
        void ShowHelp(int helpId);
    }

    /// <summary>A component that hands the host a Windows Forms control to show.</summary>
    public interface IControlProvider
    {
        System.Windows.Forms.Control Control { get; }
    }

    /// <summary>Marks a class as a component of the host.</summary>
    public interface IComponent
    {
    }

    /// <summary>A component that the host can switch off without removing it.</summary>
    public interface IDeactivatableComponent
    {
        bool Deactivated { get; set; }
    }

    /// <summary>A component that follows the host's measurement.</summary>
    public interface IMeasurementClient
    {
        void InitMeasurement();
        void StartMeasurement();
        void StopMeasurement();
        void EndMeasurement();

        /// <summary>Called when the user asks for help; true when the component showed it.</summary>
        bool HelpRequested();
    }
}
