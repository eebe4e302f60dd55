/*
 * Drives an in-place property editor: a list of rows whose items each carry an edit mode, plus one
 * shared label, text box, combo box and browse button that the view shows beside the selected row.
 * Selecting a row finds its first editable item, records where it is in EditRowIndex and
 * EditColumnIndex, and loads that item's text into the matching editor. The value is written back
 * into the row item only when the editor loses focus or the selection is cleared, and UpdateRows
 * is then called to redraw. The lost-focus and button handlers read the stored indices without
 * checking them, so they rely on a row having been selected first.
 */
namespace CustomControls
{
    using System;
    using System.Windows.Forms;

    public class PropertiesControlPresenter
    {
        private IPropertiesControlView view;
        /// <summary>
        /// Never assigned in this class, so it stays 0 and the PPS width check in
        /// view_TextBox1LostFocus reads the row's first item, the same item the selection handler
        /// uses as the caption.
        /// </summary>
        private int NameColumnIndex;
        /// <summary>
        /// Row and column of the item being edited; -1 in both means nothing is being edited, which
        /// the selection and key handlers check before using them.
        /// </summary>
        private int EditRowIndex = -1;
        private int EditColumnIndex = -1;

        /// <summary>
        /// Hooks all six view events here; the view is kept for the presenter's lifetime and every
        /// handler works only through it.
        /// </summary>
        public PropertiesControlPresenter(IPropertiesControlView View)
        {
            view = View;
            view.ControlKeyUp += new System.Windows.Forms.KeyEventHandler(view_ControlKeyUp);
            view.ComboBox1LostFocus += new System.EventHandler(view_ComboBox1LostFocus);
            view.TextBox1LostFocus += new System.EventHandler(view_TextBox1LostFocus);
            view.ComboBox1SelectedIndexChanged += new System.EventHandler(view_ComboBox1SelectedIndexChanged);
            view.ListView1SelectedIndexChanged += new System.EventHandler(view_ListView1SelectedIndexChanged);
            view.Button1Clicked += new System.EventHandler(view_Button1Clicked);
        }

        /// <summary>
        /// Runs the browse button for file-path items. The chosen path goes only into the text box;
        /// the row item is updated later, when the text box loses focus. Focus returns to the text
        /// box whether the dialog was accepted or cancelled.
        /// </summary>
        void view_Button1Clicked(object sender, EventArgs e)
        {
            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.OpenFileDialog)
            {
                OpenFileDialogCEView dlg = new OpenFileDialogCEView();
                dlg.Filter = "All files (*.*)|*.*";
                // Browsing starts in the directory of the running assembly, taken from its
                // CodeBase.
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                // Open mode accepts only a file that already exists.
                dlg.CheckFileExists = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    view.textBox1_Text = dlg.FileName;
                }

                view.textBox1_Focus();
            }

            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.SaveFileDialog)
            {
                SaveFileDialogCEView dlg = new SaveFileDialogCEView();
                dlg.Filter = "All files (*.*)|*.*";
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                // Save mode seeds the dialog with the current text and asks before overwriting an
                // existing file.
                dlg.OverwritePrompt = true;
                dlg.FileName = view.textBox1_Text;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    view.textBox1_Text = dlg.FileName;
                }

                view.textBox1_Focus();
            }
        }

        // If user clicks a row, populate the "tb" with the parameter in the row that was clicked.
        void view_ListView1SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps a single selection: every selected index after the first is deselected, so
            // only the first selected row stays selected.
            if (view.listView1_SelectedIndices.Count > 1)
            {
                for (int i = 1; i < view.listView1_SelectedIndices.Count; i++)
                    view.listView1_Items[view.listView1_SelectedIndices[i]].Selected = false;
            }
            else if (view.listView1_SelectedIndices.Count == 0)
            {
                // Selection cleared: commit any pending edit through the same lost-focus handler
                // the active editor uses, then hide every editor control.
                if (EditRowIndex > -1 && EditColumnIndex > -1)
                {
                    if (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.TextBox ||
                        view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.OpenFileDialog ||
                        view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.SaveFileDialog)
                    {
                        view_TextBox1LostFocus(this, new EventArgs());
                    }
                    else if (view.Rows[EditRowIndex].Items[EditColumnIndex].Editable == EditMode.ComboBox)
                    {
                        view_ComboBox1LostFocus(this, new EventArgs());
                    }
                }

                view.label1_Visible = false;
                view.textBox1_Visible = false;
                view.comboBox1_Visible = false;
                view.button1_Visible = false;
            }
            else if (view.listView1_SelectedIndices.Count > 0)
            {
                // One row selected: scan its items and stop at the first editable one, so a row
                // with several editable items only ever exposes the lowest-numbered of them.
                int iClickIndex = view.listView1_SelectedIndices[0];
                bool bFoundEditable = false;

                for (int i = 0; i < view.Rows[iClickIndex].Items.Count && !bFoundEditable; i++)
                {
                    if (view.Rows[iClickIndex].Items[i].Editable == EditMode.TextBox)
                    {
                        view.button1_Visible = false;
                        // Item 0 of the row is the caption for every editor kind.
                        view.label1_Text = view.Rows[iClickIndex].Items[0].Text;
                        view.label1_Visible = true;
                        view.textBox1_Text = view.Rows[iClickIndex].Items[i].Text;
                        view.textBox1_Visible = true;
                        view.comboBox1_Visible = false;
                        EditColumnIndex = i;
                        EditRowIndex = iClickIndex;
                        bFoundEditable = true;
                    }
                    else if (view.Rows[iClickIndex].Items[i].Editable == EditMode.ComboBox)
                    {
                        view.button1_Visible = false;
                        view.label1_Text = view.Rows[iClickIndex].Items[0].Text;
                        view.label1_Visible = true;
                        view.textBox1_Visible = false;
                        view.comboBox1_Visible = true;

                        view.comboBox1_Items.Clear();

                        // ComboBoxListOnly limits the combo to its list; otherwise free text can
                        // be typed.
                        if (view.Rows[iClickIndex].Items[i].ComboBoxListOnly)
                            view.comboBox1_DropDownStyle = ComboBoxStyle.DropDownList;
                        else
                            view.comboBox1_DropDownStyle = ComboBoxStyle.DropDown;

                        if (view.Rows[iClickIndex].Items[i].ComboBoxItems != null)
                        {
                            for (int j = 0; j < view.Rows[iClickIndex].Items[i].ComboBoxItems.Length; j++)
                                view.comboBox1_Items.Add(view.Rows[iClickIndex].Items[i].ComboBoxItems[j]);
                        }

                        // For the row named PPSFreq the stored text is matched against the list
                        // with ".0" appended, e.g. text "10" selects item "10.0"; if no item
                        // matches, the combo text is not set here.
                        if (view.Rows[iClickIndex].Name == "PPSFreq")
                        {
                            for (int k = 0; k < view.comboBox1_Items.Count; k++)
                            {
                                if (view.comboBox1_Items[k].ToString() == view.Rows[iClickIndex].Items[i].Text + ".0")
                                {
                                    view.comboBox1_Text = view.comboBox1_Items[k].ToString();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // For other rows the combo ends up showing the row's current text,
                            // whether or not it is in the list.
                            if (view.comboBox1_Items.Count > 0)
                                view.comboBox1_Text = view.comboBox1_Items[0].ToString();
                            view.comboBox1_Text = view.Rows[iClickIndex].Items[i].Text;
                        }

                        EditColumnIndex = i;
                        EditRowIndex = iClickIndex;
                        bFoundEditable = true;
                    }
                    else if (view.Rows[iClickIndex].Items[i].Editable == EditMode.SaveFileDialog)
                    {
                        // Both file-dialog modes show the text box together with a "..." browse
                        // button, whose click handler checks the mode to pick the dialog.
                        view.textBox1_Text = view.Rows[iClickIndex].Items[i].Text;
                        view.textBox1_Visible = true;
                        view.button1_Visible = true;
                        view.button1_Text = "...";
                        view.label1_Text = view.Rows[iClickIndex].Items[0].Text;
                        view.label1_Visible = true;
                        view.comboBox1_Visible = false;
                        EditColumnIndex = i;
                        EditRowIndex = iClickIndex;
                        bFoundEditable = true;
                    }
                    else if (view.Rows[iClickIndex].Items[i].Editable == EditMode.OpenFileDialog)
                    {
                        view.textBox1_Text = view.Rows[iClickIndex].Items[i].Text;
                        view.textBox1_Visible = true;
                        view.button1_Visible = true;
                        view.button1_Text = "...";
                        view.label1_Text = view.Rows[iClickIndex].Items[0].Text;
                        view.label1_Visible = true;
                        view.comboBox1_Visible = false;
                        EditColumnIndex = i;
                        EditRowIndex = iClickIndex;
                        bFoundEditable = true;
                    }

                }

                // No editable item in the row: hide the editors and reset the indices to -1 so the
                // key and selection handlers treat nothing as being edited.
                if (!bFoundEditable)
                {
                    view.button1_Visible = false;
                    view.textBox1_Visible = false;
                    view.comboBox1_Visible = false;
                    view.label1_Visible = false;
                    EditColumnIndex = -1;
                    EditRowIndex = -1;
                }
            }
        }


        // Once a row is activated by clicking on it, pressing enter or escape will return focus to the List.
        void view_ControlKeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus back to the list, leaving the editor; Escape, only while an item
            // is being edited, reloads the text box from the row item and discards typed text. The
            // combo box is not restored by Escape.
            if (e.KeyCode == Keys.Enter)
            {
                view.listView1_Focus();
            }
            else if (e.KeyCode == Keys.Escape && EditRowIndex > -1 && EditColumnIndex > -1)
            {
                RestorePreviousTextBoxValue();
            }
        }

        // When the user chooses a new value from the 
        // combobox, set the value in the Custom
        // Property Collection and then redraw the ListView.
        void view_ComboBox1LostFocus(object sender, EventArgs e)
        {
            // Writes back only when the text differs, so leaving the combo unchanged does not
            // redraw the list.
            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Text != view.comboBox1_Text)
            {
                view.Rows[EditRowIndex].Items[EditColumnIndex].Text = view.comboBox1_Text;
                view.UpdateRows();
            }
        }

        /// <summary>
        /// Discards typed text by copying the row item's stored text back into the text box; the
        /// row itself is not changed.
        /// </summary>
        private void RestorePreviousTextBoxValue()
        {
            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Text != view.textBox1_Text)
            {
                view.textBox1_Text = view.Rows[EditRowIndex].Items[EditColumnIndex].Text;
            }
        }

        // If the user changes the value in the control,
        // update the custom properties collection and redraw the
        // ListView.
        void view_TextBox1LostFocus(object sender, EventArgs e)
        {
            // A row whose first item reads "PPS Width(us)" accepts only a number from 0.054 to
            // 1100 inclusive. Text that fails to parse or lies outside the range returns early,
            // leaving the row unchanged while the text box keeps what was typed; e.g. "2000" is
            // dropped and "500" is stored. A valid value is stored here, so the comparison below
            // then finds no difference.
            if (view.Rows[EditRowIndex].Items[NameColumnIndex].Text == "PPS Width(us)")
            {
                try
                {
                    float dvalue = float.Parse(view.textBox1_Text);
                    if (dvalue <= 1100.0 && dvalue >= 0.054)
                    {
                        view.Rows[EditRowIndex].Items[EditColumnIndex].Text = view.textBox1_Text;
                        view.UpdateRows();
                    }
                    else
                        return;
                }
                catch
                {
                    return;
                }
            }

            // General path for text and file-path items: store and redraw only when the text
            // changed.
            if (view.Rows[EditRowIndex].Items[EditColumnIndex].Text != view.textBox1_Text)
            {
                view.Rows[EditRowIndex].Items[EditColumnIndex].Text = view.textBox1_Text;
                view.UpdateRows();
            }
        }

        /// <summary>
        /// Picking a combo entry moves focus to the list, taking it away from the combo so the
        /// choice can be committed as the combo loses focus.
        /// </summary>
        void view_ComboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            view.listView1_Focus();
        }
    }
}
