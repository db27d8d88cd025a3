// Stand-in for GaltaVia.FrameInterface.IFDTService of the frame shell.
using System.Collections.Generic;
using OEMFDTContainer.Runtime;
namespace GaltaVia.FrameInterface
{
    /// <summary>The FDT add-in of the shell: it starts the runtime and gives the shell its project,
    /// topology and DTM windows.</summary>
    public interface IFDTService
    {
        event LogEventHandler LogEvent;

        event AddControlEventHandler AddControlEvent;

        event CloseControlEventHandler CloseControlEvent;

        event ControlUnRegisteredEventHandler ControlUnRegisteredEvent;

        event DTMStartHandler HandleDTMStartEvent;

        event DTMUpdateHandler HandleDTMUpdateEvent;

        event DTMFinishHandler HandleDTMFinishEvent;

        IProjectService ProjectService { get; }

        IDTMCatalog CurrentCatalog { get; }

        void Initialize(IContainerService containerService);

        void StartRuntime();

        void Shutdown();

        void CreateProject(string projectName);

        void OpenProject(string projectName);

        void SaveFDTProject();

        void SaveAllProject();

        void OpenAllDTMs();

        void DisposeAllDTMs();

        IList<System.Windows.Forms.Control> GetGuisOpened(string dtmId);
    }
}
