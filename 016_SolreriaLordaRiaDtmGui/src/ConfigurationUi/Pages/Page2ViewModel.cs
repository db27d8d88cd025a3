/*
 * Backs one configuration page for the parameter group Constants.Group2Id. CreateControlData
 * registers seven control view models under string ids, and the typed properties fetch them back
 * by those same ids, so an id changed in one place must be changed in the other. After
 * initialization the page summary state is refreshed, and each time the page control loads, the
 * controls are refreshed with values from the device.
 */
#region Using Directives
using SydaRio.DtmManager.Gui.ViewModel;
using SydaRio.DtmManager.ParameterExposure;
using Solreria.LordaRia.Dtm.Shared;
#endregion

namespace Solreria.LordaRia.Dtm.Gui.ConfigurationUi.Pages
{
    public class Page2ViewModel : PageViewModel
    {
		#region Constructor
        public Page2ViewModel() : base(Constants.Group2Id)
        {
            
        }
	    #endregion
		
		#region Protected Methods
        /// <summary>
        /// Each id names a parameter; the TextBoxType sets how that text box treats its value
        /// (alphanumeric, packed ASCII, date, integer, float or hex), and ParameterG is a check box
        /// instead.
        /// </summary>
        protected override void CreateControlData()
        {            
            //Load Element Values  
            ControlData.Add(new TextBoxControlViewModel("ParameterF", TextBoxType.AlphaNumeric));
            ControlData.Add(new CheckBoxControlViewModel("ParameterG"));
            ControlData.Add(new TextBoxControlViewModel("ParameterH", TextBoxType.PackedAscii));
            ControlData.Add(new TextBoxControlViewModel("ParameterI", TextBoxType.Date));
            ControlData.Add(new TextBoxControlViewModel("ParameterJ", TextBoxType.Integer));
            ControlData.Add(new TextBoxControlViewModel("ParameterM", TextBoxType.Float));                        
            ControlData.Add(new TextBoxControlViewModel("ParameterN", TextBoxType.Hex));           
        }

        /// <summary>
        /// Refreshes the page summary state when the base class reaches this initialization hook.
        /// </summary>
        protected override void CustomInitialize()
        {
            RefreshPageSummaryState();
        }
		#endregion
		
        #region Public Methods
        public override void PageControlLoaded()
        {
            base.PageControlLoaded();
            // Base loading runs first; after it, the control values are read from the device
            // rather than from another data source.
            RefreshControlData(DataSource.Device);
        }
        #endregion

        #region Public Properties       
        /// <summary>
        /// Each property returns whatever GetControlById finds for its id, so its type must match
        /// the view model type registered for that id above.
        /// </summary>
        public TextBoxControlViewModel ParameterF => GetControlById<TextBoxControlViewModel>("ParameterF");       

        public CheckBoxControlViewModel ParameterG => GetControlById<CheckBoxControlViewModel>("ParameterG");

        public TextBoxControlViewModel ParameterH => GetControlById<TextBoxControlViewModel>("ParameterH");

        public TextBoxControlViewModel ParameterI => GetControlById<TextBoxControlViewModel>("ParameterI");

        public TextBoxControlViewModel ParameterJ => GetControlById<TextBoxControlViewModel>("ParameterJ");

        public TextBoxControlViewModel ParameterM => GetControlById<TextBoxControlViewModel>("ParameterM");

        public TextBoxControlViewModel ParameterN => GetControlById<TextBoxControlViewModel>("ParameterN");
        #endregion
    }
}
