/*
 * Lists the diagnostic tests read from an import file in a paged, checkable grid and merges the
 * checked ones into the current data file. The constructor caches tests from the file and from the
 * current data by Guid, and comments by TestGuid. If the file holds no tests, the form disposes
 * itself at once. On Import, checked tests whose Guid is new are added with a source code taken
 * from the file extension, and their file comments are appended. The full test and comment lists
 * are then written back and the form disposes itself. Cancel only disposes, and double-click opens
 * a detail view of the selected test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.UDC;
using DataAnalysisModule;
using DorsaRel.Xml;
using SytaNix;
using AutoSizeFormClass = Common.UDC.AutoSizeFormClass;

namespace DorsaRel
{
	public partial class ImportDiagnosticDialogForm : Form
	{
        private readonly string g_FullFilePath = "";
	    private readonly AutoSizeFormClass m_autoSizeFormClass = new AutoSizeFormClass();
        private readonly ListViewEventImpl m_listViewEventImpl = new ListViewEventImpl();
        private readonly XmlDataManageHART xmlMofi = new XmlDataManageHART();
        private DTMDeviceData currentData;
        /// <summary>
        /// One case-insensitive comparer per column index 0–99, handed to the paging control.
        /// </summary>
        private Dictionary<int, IComparer> GridSortFilter = new Dictionary<int, IComparer>();
        private readonly DTMDeviceData fileData;
        private readonly string g_ImportFile = "";
        /// <summary>
        /// Stays "1" unless the import file name contains ".dgn" or ".ddf", and is stamped onto
        /// each newly imported test header.
        /// </summary>
        private readonly string g_Source = "1";
        private readonly IDataManageEvent g_CtrlEvent;
        private DiagView m_diagView = null;

        /// <summary>
        /// Starts as the current data's tests keyed by Guid and gains the checked file tests; all
        /// of its values are written back on import.
        /// </summary>
        private readonly Dictionary<string, Test> TestsCurrentCache = new Dictionary<string, Test>();
        /// <summary>
        /// Holds every current comment, then the imported ones; the whole list is written back.
        /// </summary>
        private readonly List<Comment> CommentsCurrentCache = new List<Comment>();
        private readonly Dictionary<string, Test> TestsFileCache = new Dictionary<string, Test>();
        /// <summary>
        /// Keyed by each file comment's TestGuid. Lookups use Type + "_" + Guid, so a comment
        /// matches a test of type X with Guid g only when its TestGuid is "X_g".
        /// </summary>
        private readonly Dictionary<string, Comment> CommentsFileCache = new Dictionary<string, Comment>();
        /// <summary>
        /// Current comments keyed by their TestGuid, plus imported comments keyed by test Guid.
        /// </summary>
        private readonly Dictionary<string, Comment> CommentsTestCurrentCache = new Dictionary<string, Comment>();

        public ImportDiagnosticDialogForm()
		{
			InitializeComponent();
            UpdateControlText();
		    // Indices 0–99 cover far more than the six grid columns.
		    for (int i = 0; i < 100; i++) GridSortFilter[i] = StringComparer.InvariantCultureIgnoreCase;
            pageDiagnostic.InitPageCtrl(testsGrid, 40, GridSortFilter);
            m_listViewEventImpl.initListViewEventImpl(testsGrid, lblTestsCount);
        }

        public ImportDiagnosticDialogForm(DTMDeviceData importDiags, string importFile, string currentFile, IDataManageEvent ctrlEvent)
            : this()
        {
            g_FullFilePath = currentFile;
            fileData = importDiags;
            g_ImportFile = importFile;
            g_CtrlEvent = ctrlEvent;
            // Matches the extension anywhere in the lowercased name, and ".dgn" is tested first.
            // For example, "a.DGN" gives "2", and a name containing both strings also gives "2".
            if (importFile.ToLower().IndexOf(".dgn") >= 0)
            {
                g_Source = "2";
            }
            else if (importFile.ToLower().IndexOf(".ddf") >= 0)
            {
                g_Source = "4";
            }
            // Page_Load may dispose the form. ImportAll detects this through IsDisposed after
            // construction.
            Page_Load();
            resizeGrid();
        }


        private void UpdateControlText()
        {
            pageDiagnostic.UpdateControlText(DataManageConfig.LanguageMapDic);
            foreach (var col in testsGrid.Columns)
            {
                ColumnHeader header = col as ColumnHeader;
                // Every column's Tag holds its translation key, set in the designer.
                header.Text = DataManageConfig.TranslateString(header.Tag.ToString());
            }

            Text = DataManageConfig.TranslateString(Tag.ToString());
            label1.Text = DataManageConfig.TranslateString(label1.Tag.ToString());
		    btnImport.Text = DataManageConfig.TranslateString(btnImport.Tag.ToString());
            btnCancel.Text = DataManageConfig.TranslateString(btnCancel.Tag.ToString());
        }

		private void btnImport_Click(object sender, EventArgs e)
		{
            if (pageDiagnostic.CheckedItemsData.Count != 0)
			{
				foreach (object curItem in pageDiagnostic.CheckedItemsData)
				{
                    Test tmpI = (Test)curItem;
                    var keyT = tmpI.Guid;
                    var keyC = tmpI.Type + "_" + tmpI.Guid;
                    // A checked test whose Guid already exists in the current data is left as is;
                    // only new Guids are added and given the source code.
                    if (!TestsCurrentCache.ContainsKey(keyT))
                    {
                        Test test = (Test)curItem;
                        test.Header.Source = g_Source;
                        TestsCurrentCache.Add(keyT, test);
                    }
                    if (!CommentsTestCurrentCache.ContainsKey(keyC) && CommentsFileCache.ContainsKey(keyC))
                    {
                        // The imported comment joins the list and is recorded under the test
                        // Guid.
                        CommentsCurrentCache.Add(CommentsFileCache[keyC]);
                        CommentsTestCurrentCache.Add(keyT, CommentsFileCache[keyC]);
                    }
				}

                // The audit trail entry is raised before anything is written.
                g_CtrlEvent.OnCallBackDtm(CallBackDtmType.AuditTrail, "LABEL_MDM_IMPORT_DIAGNOSTIC");
			}
			else
			{
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_PLEASE_SELECT_AT_LEAST_ONE_DIAGNOSTIC_RESULT_TO_IMPORT_TO_DTM"));
				return;
			}

		    // The lists hold every cached current test and comment, not only the checked ones,
		    // because the written list replaces what is stored.
		    var tests = new List<Test>();
            var comments = new List<Comment>();
            foreach (var curItem in TestsCurrentCache)
            {
                tests.Add(curItem.Value);
            }
		    foreach (var curItem in CommentsCurrentCache)
		    {
                comments.Add(curItem);
		    }
            // Tests are written before comments, both from the import file into the current file
            // path.
            xmlMofi.ImportTests(g_ImportFile, g_FullFilePath, tests);
            xmlMofi.ImportComments(g_ImportFile, g_FullFilePath, comments);
		    CloseDialog();
		}

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseDialog();
        }

	    private void CloseDialog()
        {
            Dispose();
        }

	    private void Page_Load()
        {
            currentData = currentData = xmlMofi.GetCache(g_FullFilePath, true);
            // Shows a message and disposes the form when the file has no tests. ImportAll sees the
            // disposed form and moves on.
            if (fileData == null || fileData.Tests == null || fileData.Tests.Count == 0)
            {
                MessageBox.Show(
                    DataManageConfig.TranslateString("LABEL_DATAMNG_PLEASE_LOAD_A_FILE_WHAT_INCLUDES_DIAGNOSTIC_RESULTS"));
                CloseDialog();
                return;
            }
            //cache data
            foreach (var curItem in fileData.Tests)
            {
                // Tests with an empty Guid are skipped. For a repeated Guid the last test read
                // replaces earlier ones.
                if (!curItem.Guid.Equals("") && !TestsFileCache.ContainsKey(curItem.Guid))
                    TestsFileCache.Add(curItem.Guid, curItem);
                else if (!curItem.Guid.Equals("") && TestsFileCache.ContainsKey(curItem.Guid)) TestsFileCache[curItem.Guid] = curItem;
            }
            foreach (var curItem in currentData.Tests)
            {
                // Unless IsSVI3V2 holds, current "SIG-PFC" tests are left out of the cache, so
                // they are absent from the test list written back on import.
                if (!xmlMofi.Config.IsSVI3V2() && curItem.Type.Equals("SIG-PFC"))
                {
                    continue;
                }
                if (!curItem.Guid.Equals("") && !TestsCurrentCache.ContainsKey(curItem.Guid))
                    TestsCurrentCache.Add(curItem.Guid, curItem);
                else if (!curItem.Guid.Equals("") && TestsCurrentCache.ContainsKey(curItem.Guid))
                    TestsCurrentCache[curItem.Guid] = curItem;
            }
            foreach (var curItem in fileData.Comments)
            {
                // The filter checks the comment's own Guid, but the key is its TestGuid; a later
                // comment for the same TestGuid replaces the earlier one.
                if (!curItem.Guid.Equals("") && !CommentsFileCache.ContainsKey(curItem.TestGuid))
                    CommentsFileCache.Add(curItem.TestGuid, curItem);
                else if (!curItem.Guid.Equals("") && CommentsFileCache.ContainsKey(curItem.TestGuid))
                    CommentsFileCache[curItem.TestGuid] = curItem;
            }
            foreach (var curItem in currentData.Comments)
            {
                // Both branches end with the comment stored under its TestGuid, so the last
                // comment with a non-empty Guid wins.
                if (!curItem.Guid.Equals("") && !CommentsFileCache.ContainsKey(curItem.TestGuid))
                {
                    if (CommentsTestCurrentCache.ContainsKey(curItem.TestGuid))
                    {
                        CommentsTestCurrentCache[curItem.TestGuid] = curItem;
                    }
                    else
                    {
                        CommentsTestCurrentCache.Add(curItem.TestGuid, curItem);
                    }
                }
                else if (!curItem.Guid.Equals("") && CommentsFileCache.ContainsKey(curItem.TestGuid))
                    CommentsTestCurrentCache[curItem.TestGuid] = curItem;
                // Every current comment is kept here, including any with an empty or repeated
                // Guid, since the list written back replaces the stored comments.
                CommentsCurrentCache.Add(curItem);
            }
			//load view
			if (fileData.Tests != null && fileData.Tests.Count != 0)
			{
				UpdateDignosticsView(fileData.Tests);
			}
        }

        private void testsGrid_DoubleClick(object sender, EventArgs e)
        {
            if (pageDiagnostic.SelectedItemsEx.Count > 0)
            {
                // Column 5 is the comment text built in UpdateDignosticsView, after the check,
                // type, time, condition and user cells.
                m_diagView = new DiagView((Test)pageDiagnostic.SelectedItemsEx[0].Data, pageDiagnostic.SelectedItemsEx[0].Item.SubItems[5].Text, xmlMofi.Config.PRESSURE_UNIT);
                m_diagView.ShowDialog();
            }
        }

        private void ImportDiagnosticDialogForm_SizeChanged(object sender, EventArgs e)
        {
        }

        private void ImportDiagnosticDialogForm_Load(object sender, EventArgs e)
        {
        }

        private void resizeGrid()
        {
            // With six columns, the loop adds the first four widths (30+120+150+150 = 450). The
            // last column is then set to the grid's client width minus 450.
            if (testsGrid.Columns.Count < 2) return;
            int totalWidth = 0;
            for (int i = 0; i < testsGrid.Columns.Count - 2; i++) totalWidth += testsGrid.Columns[i].Width;
            testsGrid.Columns[testsGrid.Columns.Count - 1].Width = testsGrid.ClientRectangle.Width - totalWidth;
        }

        private void UpdateDignosticsView(List<Test> tests)
        {
            List<PageListViewCtrl.ListViewItemData> lvItemDatas = new List<PageListViewCtrl.ListViewItemData>();
            if (tests != null && tests.Count != 0)
            {
                foreach (Test curItem in tests)
                {

                    // Cells follow column order, and the first stays blank under the checkbox
                    // column. Time_t must parse as a long or long.Parse throws.
                    List<string> item = new List<string>() {
                        "",
                        ConversionUtil.ConvertFromTestType(curItem.Type),
                        ConversionUtil.ConvertFromTime(long.Parse(curItem.Header.Time_t)).ToString(),
                        curItem.SignatureSettings.GetCondition(curItem),
                        curItem.Header.UserName
                    };
                    var keyC = curItem.Type + "_" + curItem.Guid;
                    // Replaces the literal four-character sequence backslash-r-backslash-n in
                    // Notes with a space. A test with no matching comment shows a single space.
                    item.Add(CommentsFileCache.ContainsKey(keyC) ? CommentsFileCache[keyC].Notes.Replace("\\r\\n", " ") :" ");
                    PageListViewCtrl.ListViewItemData lvItemData = new PageListViewCtrl.ListViewItemData(item.ToArray(), curItem);
                    lvItemDatas.Add(lvItemData);
                }
            }
            //根据时间进行排序(Test[Header][Time_t])
            lvItemDatas.Sort(delegate(PageListViewCtrl.ListViewItemData x, PageListViewCtrl.ListViewItemData y)
            {
                // Negated ordinal string comparison gives descending order by character. For
                // example, "99" sorts ahead of "100".
                return -string.Compare(((Test)x.Data).Header.Time_t, (y.Data as Test)?.Header.Time_t, StringComparison.Ordinal);
            });
            pageDiagnostic.UpdataListViewData(lvItemDatas);
            // The grid is hidden when there are no rows.
            testsGrid.Visible = lvItemDatas.Count != 0;
        }
	}
}
