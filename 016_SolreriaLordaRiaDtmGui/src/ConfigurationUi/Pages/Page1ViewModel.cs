using System;
using System.Linq;

using Fdt.Dtm;
using SydaRio.DtmManager;
using SydaRio.DtmManager.Gui.Utilities;
using SydaRio.DtmManager.Gui.ViewModel;
using SydaRio.DtmManager.ParameterExposure;

using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;

namespace Solreria.LordaRia.Dtm.Gui.ConfigurationUi.Pages
{
    /// <summary>
    /// ViewModel of the Page1 Dialog of the Device DTM.
    /// </summary>
    public class Page1ViewModel : PageViewModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="Page1ViewModel"/> class.
        /// </summary>
        public Page1ViewModel() 
            : base(Constants.Group1Id)
        {

            
        }

        /// <summary>
        /// Create the page specific control data.
        /// </summary>
        protected override void CreateControlData()
        {
            // These ids are the keys that the convenience properties below look up with
            // GetControlById. A renamed id must be renamed in its property too, or that lookup
            // will not find the control.
            ControlData.Add(new ComboBoxControlViewModel("ParameterA"));
            // The TextBoxType sets the value kind of each parameter: B holds an integer, C a
            // float, D a string and E a token. Changing a type here changes how that control
            // treats its text.
            ControlData.Add(new TextBoxControlViewModel("ParameterB", TextBoxType.Integer));
            ControlData.Add(new TextBoxControlViewModel("ParameterC", TextBoxType.Float));
            ControlData.Add(new TextBoxControlViewModel("ParameterD", TextBoxType.String));
            ControlData.Add(new TextBoxControlViewModel("ParameterE", TextBoxType.Token));
        }

        /// <summary>
        /// Perform custom Initialization such as setting the ViewModel of the
        /// individual Controls.
        /// </summary>
        protected override void CustomInitialize()
        {
            
            // No control is set up here. The page only refreshes its summary state once at
            // initialization, while the control values themselves are refreshed from the device on
            // every load.
            RefreshPageSummaryState();
        }

        /// <summary>
        /// Called every time the Page is loaded into memory, which in this case
        /// is every time the tree view node is selected.  Would be nice if the
        /// DataSource was included as a parameter.
        /// </summary>
        public override void PageControlLoaded()
        {
            // The base page handling runs first, so the refresh below happens only after it has
            // finished.
            base.PageControlLoaded();
            /// Parameters are stored in the EDD -Based data model of the device. 
            /// The parameter values in the service UI controls must be refreshed from the data model       
            /// according to the data source when loading a page.
            RefreshControlData(DataSource.Device);
        }

        #region Convenience Properties for Data Binding

        // These properties simply return the ControlViewModel for a specific control. 

        /// <summary>
        /// Gets the View Model for the control that shows and selects parameter A.
        /// </summary>
        public ComboBoxControlViewModel ParameterA
        {
            get
            {

                return GetControlById<ComboBoxControlViewModel>("ParameterA");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows parameter B.
        /// </summary>
        public TextBoxControlViewModel ParameterB
        {
            get
            {
                return GetControlById<TextBoxControlViewModel>("ParameterB");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows parameter C.
        /// </summary>
        public TextBoxControlViewModel ParameterC
        {
            get
            {
                return GetControlById<TextBoxControlViewModel>("ParameterC");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and edits parameter D.
        /// </summary>
        public TextBoxControlViewModel ParameterD
        {
            get
            {
                return GetControlById<TextBoxControlViewModel>("ParameterD");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows parameter E.
        /// </summary>
        public TextBoxControlViewModel ParameterE
        {
            get
            {
                return GetControlById<TextBoxControlViewModel>("ParameterE");
            }
        }
        #endregion Convenience Properties for Data Binding

    }
}
