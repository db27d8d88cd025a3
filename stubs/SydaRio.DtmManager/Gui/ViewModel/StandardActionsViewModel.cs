// Stand-in for the standard actions part of the outside DTM framework's user interface view model:
// the state of the frame's standard Close button for this user interface (null: not offered,
// true: enabled, false: disabled).
namespace SydaRio.DtmManager.Gui.ViewModel
{
    public class StandardActionsViewModel : ViewModelBase
    {
        private bool? _closeState = true;

        public bool? CloseState
        {
            get { return _closeState; }
            set { SetProperty(ref _closeState, value); }
        }
    }
}
