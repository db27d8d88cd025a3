/*
 * Hosts the communication log grid. The view model passed in supplies LogList, which the save
 * button writes out as text. The scroll handler keeps nudging the grid downward, and loading the
 * control switches the view model into polling with its button labelled Stop.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using Microsoft.Win32;
using System.IO;

namespace Solreria.LordaRia.Dtm.Gui.CommunicationLogUI
{
    /// <summary>
    /// Interaction logic for CommunicationLogUI.xaml
    /// </summary>
    public partial class CommunicationLogUI : UserControl
    {
        private CommunicationLogUIViewModel _viewModel;
        /// <summary>
        /// Keeps the supplied view model for the save and load handlers; the DataContext is not set
        /// here.
        /// </summary>
        public CommunicationLogUI(CommunicationLogUIViewModel viewModel)
        {
            this.InitializeComponent();
            _viewModel = viewModel;
        }


        private void BtnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "(*.txt)|*.txt";
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Title = "Save logs";
            saveFileDialog.ShowDialog();
            // A cancelled dialog leaves FileName empty, so this test is what skips writing in that
            // case.
            if (!string.IsNullOrEmpty(saveFileDialog.FileName))
            {
                FileStream fileStream = (FileStream)saveFileDialog.OpenFile();
                StreamWriter sw = new StreamWriter(fileStream);
                // Writes one line per log entry, holding only its Detail text, in LogList order.
                foreach (Shared.Models.TSLogInfo l in _viewModel.LogList)
                {
                    sw.WriteLine(l.Detail);
                }
                // Closing the writer first flushes its buffered lines before the underlying stream
                // is closed.
                if (sw != null)
                {
                    sw.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        double scrollOffset;
        double prevOffset;
        ScrollViewer sv;        
        private void DataGridLog_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The ScrollViewer is found once, as the first child of the first child of
            // DataGridLog, and then cached; the as cast gives null if that child is something
            // else.
            if (sv == null) 
                sv = VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(DataGridLog, 0), 0) as ScrollViewer;           
            // When the view moved down or did not move, it is pushed one unit further, e.g. offset
            // 10 becomes 11; moving up skips this, so the user can still scroll back.
            if (e.VerticalOffset > prevOffset || e.VerticalOffset == prevOffset)
            {
                scrollOffset = e.VerticalOffset + 1;
                sv.ScrollToVerticalOffset(scrollOffset);
            }
            // Back at the top, the stored offset is reset to zero.
            if(0.0 == e.VerticalOffset)
            {
                scrollOffset = 0;
            }
            // Remembered so the next event can tell whether scrolling went down or up.
            prevOffset = e.VerticalOffset;         
        }

        private void DataGridLog_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Loading the control puts the view model in polling state with its toggle text set to
            // Stop.
            _viewModel._bIsPolling = true;
            _viewModel._btnContent = "Stop";                   
        }
    }
}
