/*
 * Defines a DevExpress report base class that holds configuration, a logger and the current-user
 * service from its three-argument constructor, plus a request object that callers assign through
 * req. Dispose releases the components container, if one exists, before running the base disposal,
 * and InitializeComponent builds the top margin, bottom margin and detail bands.
 */
using Microsoft.Extensions.Configuration;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.Drawing;
using ValveReportLibs.Auth;
using Microsoft.Extensions.Logging;

namespace ValveReportLibs
{   
    public class BaseReport : XtraReport {
        private readonly IConfiguration _config;
        private readonly ICurrentUser _currentUser;
        private readonly ILogger<BaseReport> _logger;
        private IContainer components;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;

        public BaseRequestDTO req { get; set; }

        /// <summary>
        /// With this constructor, the configuration, logger and current-user fields stay null, so
        /// code that reads them needs the three-argument constructor.
        /// </summary>
        public BaseReport()
        {
        }

        public BaseReport(IConfiguration config, ILogger<BaseReport> logger, ICurrentUser currentUser)
        {
            _config = config;
            _logger = logger;
            _currentUser = currentUser;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components can be null, and disposing is false on the finalizer path, where managed
            // objects must not be touched.
            if (disposing && components != null) {
                components.Dispose();
            }
            // Base disposal runs in every case, so the report's own resources are released even
            // without a container.
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            Detail = new DetailBand();
            ((ISupportInitialize)this).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.Name = "BottomMargin";
            // 
            // Detail
            // 
            Detail.Name = "Detail";
            // 
            // BaseReport
            // 
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail });
            Font = new DXFont("Arial", 9.75F);
            Version = "22.2";
            ((ISupportInitialize)this).EndInit();
        }
        #endregion
    }
}
