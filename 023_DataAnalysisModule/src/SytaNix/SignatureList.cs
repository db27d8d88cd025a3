/*
 * A dialog that lists every given signature with a check box and checks those that match an
 * already-loaded signature by type and creation time. The list passed in is also the result: OK
 * clears it and refills it with the checked items' signatures, read back from each item's Tag,
 * while Cancel leaves it unchanged. Once the items exist, the list view and the count label are
 * handed to ListViewEventImpl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DataAnalysisModule;
using SytaNix.Signature;

namespace SytaNix
{
    /// <summary>
    /// Lets the user pick the signatures to show. Every signature of the list is offered, those
    /// already loaded checked; OK leaves only the checked ones in the list.
    /// </summary>
    public class SignatureList : Form
    {
        /// <summary>
        /// The caller's own list, kept by reference so the selection made on OK reaches the caller;
        /// a null argument is replaced by a fresh list the caller never sees.
        /// </summary>
        private readonly List<SignatureData> datas;
        private readonly ListView listViewSignatures = new ListView();
        private readonly Label labelCheckedItemNum = new Label();
        private readonly Button buttonOk = new Button();
        private readonly Button buttonCancel = new Button();
        private readonly ListViewEventImpl listViewEvents = new ListViewEventImpl();

        public SignatureList(List<SignatureData> datas, List<SignatureData> loadedDatas, bool isDataManager, SignatureType diagnosticType)
        {
            this.datas = datas ?? new List<SignatureData>();
            Text = "Signatures";
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;

            listViewSignatures.View = View.Details;
            listViewSignatures.CheckBoxes = true;
            listViewSignatures.FullRowSelect = true;
            listViewSignatures.Dock = DockStyle.Top;
            listViewSignatures.Height = 320;
            listViewSignatures.Columns.Add("Type", 150);
            listViewSignatures.Columns.Add("Time", 150);
            listViewSignatures.Columns.Add("Tag", 120);
            listViewSignatures.Columns.Add("File", 180);
            foreach (SignatureData data in this.datas)
            {
                ListViewItem item = new ListViewItem(new[]
                {
                    data.Type,
                    data.CreateTime.ToString(CultureInfo.CurrentCulture),
                    data.Tag,
                    data.Filename,
                });
                // The item keeps its signature so that ApplySelection can recover it whatever
                // order the rows end up in.
                item.Tag = data;
                item.Checked = IsLoaded(data, loadedDatas);
                listViewSignatures.Items.Add(item);
            }

            labelCheckedItemNum.SetBounds(8, 330, 200, 20);
            buttonOk.Text = "OK";
            buttonOk.SetBounds(440, 328, 80, 24);
            // OK has no DialogResult of its own; the handler applies the selection first and then
            // sets DialogResult, which closes the modal form, so the list is updated before
            // ShowDialog returns.
            buttonOk.Click += HandleOk;
            buttonCancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult alone and never touches the list.
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(528, 328, 80, 24);
            Controls.Add(listViewSignatures);
            Controls.Add(labelCheckedItemNum);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;

            listViewEvents.initListViewEventImpl(listViewSignatures, labelCheckedItemNum);
            listViewEvents.OpenSortEvent();
        }

        /// <summary>
        /// Keeps only the checked signatures in the list the dialog was given.
        /// </summary>
        private void ApplySelection()
        {
            // The list is cleared first, so unchecked signatures drop out; the refilled list
            // follows the current order of the list view's items.
            datas.Clear();
            foreach (ListViewItem item in listViewSignatures.Items)
            {
                if (item.Checked)
                {
                    datas.Add((SignatureData)item.Tag);
                }
            }
        }

        private void HandleOk(object sender, EventArgs e)
        {
            ApplySelection();
            DialogResult = DialogResult.OK;
        }

        private static bool IsLoaded(SignatureData data, List<SignatureData> loadedDatas)
        {
            // A null loaded list leaves every item unchecked.
            if (loadedDatas == null)
            {
                return false;
            }
            foreach (SignatureData loaded in loadedDatas)
            {
                // Matches by value, not by reference, so a separately loaded copy of the same
                // signature is still checked; any signatures sharing that Type and CreateTime all
                // count as loaded.
                if (loaded.Type == data.Type && loaded.CreateTime == data.CreateTime)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
