/*
 * Shows the rows and columns held in two collections in the base control's list view, and exposes
 * its hidden editor controls to a presenter. The constructor hands this view to a new
 * PropertiesControlPresenter, hooks the inner controls' events and hides the editors. Control
 * events are re-raised as public events with the original sender. Bind rebuilds columns and rows
 * from the collections. UpdateRows later rewrites the same items in place, so it must follow a
 * Bind with the same row shape. Both end by raising ListViewDataChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CustomControls
{
    public partial class PropertiesControlView : PropertiesControl, IPropertiesControlView
    {
        #region IPropertiesControlView Members

        public event EventHandler ListView1SelectedIndexChanged;
        public event EventHandler TextBox1LostFocus;
        public event EventHandler ComboBox1LostFocus;
        public event EventHandler ComboBox1SelectedIndexChanged;
        public event EventHandler Button1Clicked;
        public event KeyEventHandler ControlKeyUp;
        public event EventHandler ListViewDataChanged;

        /// <summary>
        /// Filled by callers through Rows and Columns; the shown code never replaces these
        /// instances, so references handed out stay valid.
        /// </summary>
        private CustomRowCollection _rows = new CustomRowCollection();
        private CustomColumnCollection _columns = new CustomColumnCollection();

        #endregion

        #region Konstuktor
        /// <summary>
        /// The base constructor has already run InitializeComponent, so the inner controls exist
        /// when their events are hooked here.
        /// </summary>
        public PropertiesControlView()
        {
            // The presenter is given the view through its interface type.
            IPropertiesControlView view = this;
            //PropertiesControlPresenter 
            PropertiesControlPresenter presenter = new PropertiesControlPresenter(view);
            //Ereignisbehandlung 
            listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            textBox1.LostFocus += textBox1_LostFocus;
            comboBox1.LostFocus += comboBox1_LostFocus;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // The text box and combo box share one KeyUp handler, and subscribers tell them apart
            // by the sender.
            textBox1.KeyUp += Control_KeyUp;
            comboBox1.KeyUp += Control_KeyUp;
            button1.Click += button1_Click;

            // Every editor starts hidden, matching the designer settings, until a caller shows it
            // through the matching Visible property.
            button1_Visible = false;
            textBox1_Visible = false;
            label1_Visible = false;
            comboBox1_Visible = false;
        }
        #endregion

        #region Ereignisse

        /// <summary>
        /// Each handler re-raises its control's event only when it has subscribers, passing the
        /// inner control as sender rather than this view.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Button1Clicked != null) Button1Clicked(sender, e);
        }

        private void listView1_SelectedIndexChanged(
            object sender, EventArgs e)
        {
            if (ListView1SelectedIndexChanged != null)
                ListView1SelectedIndexChanged(sender, e);
        }

        private void textBox1_LostFocus(object sender, EventArgs e)
        {
            if (TextBox1LostFocus != null) TextBox1LostFocus(sender, e);
        }

        private void comboBox1_LostFocus(object sender, EventArgs e)
        {
            if (ComboBox1LostFocus != null) ComboBox1LostFocus(sender, e);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboBox1SelectedIndexChanged != null) 
                ComboBox1SelectedIndexChanged(sender, e);
        }

        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (ControlKeyUp != null) ControlKeyUp(sender, e);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Rebuilds the list from scratch, columns before rows so the sub-items have columns to
        /// show in Details view; ListViewDataChanged fires only after both are done.
        /// </summary>
        public void Bind()
        {
            //Schriftart 
            listView1.Font = ListViewFont;
            BindColumns();
            BindRows();
            if (ListViewDataChanged != null) ListViewDataChanged(this, new EventArgs());
        }

        /// <summary>
        /// Clears the list view's columns first so repeated Bind calls do not append a second set,
        /// then adds one per entry in Columns.
        /// </summary>
        private void BindColumns()
        {
            //Spalten auf Datenquelle anpassen.
            // Damit die Anzahl der Spalten nicht dupliziert wird
            listView1.Columns.Clear();
            for (int i = 0; i < Columns.Count; i++)
                listView1.Columns.Add(
                    Columns[i].Text, Columns[i].Width,
                    HorizontalAlignment.Left);

            //Spalten Width und TextAlign zuordnen.
            for (int i = 0; i < listView1.Columns.Count; i++)
            {
                // Add used left alignment, so width and alignment are copied afterwards; index i
                // matches because the list view now holds exactly Columns.Count columns.
                listView1.Columns[i].Width = Columns[i].Width;
                listView1.Columns[i].TextAlign = Columns[i].TextAlign;
            }
        }

        /// <summary>
        /// Replaces every list item with one built from the matching row, one string per cell, then
        /// reapplies the column widths.
        /// </summary>
        private void BindRows()
        {
            //Zeileninhalt aus Zeilencollection
            // Zuerst die LIstView leeren
            listView1.Items.Clear();
            for (int i = 0; i < Rows.Count; i++)
            {
                var s = new List<string>();
                // Textinhalt jeder Column der aktuellen Zeile holen.
                for (int j = 0; j < Rows[i].Items.Count; j++)
                {
                    //Bei Dateidialogen wird nur der Dateiname angezeigt.
                    var columnText = Rows[i].Items[j].Text;
                    if (Rows[i].Items[j].Editable == EditMode.OpenFileDialog
                        || Rows[i].Items[j].Editable == EditMode.SaveFileDialog)
                    {
                        if (columnText.Trim() == "")
                        {
                            s.Add("");
                        }
                        else
                        {
                            s.Add("(...)\\" + System.IO.Path.GetFileName(columnText));
                        }

                    }
                    else
                    {
                        // Other cells are shown trimmed, while the row data keeps its original
                        // text.
                        s.Add(columnText.Trim());
                    }
                }
                // The array constructor makes the first string the item text and the rest its
                // sub-items, in column order.
                var lvi = new ListViewItem(s.ToArray());
                listView1.Items.Add(lvi);
            }

            // Widths are set again after the items are added, indexing Columns by list view
            // column, which assumes both still have the same count.
            for (int i = 0; i < listView1.Columns.Count; i++)
            {
                listView1.Columns[i].Width = Columns[i].Width;
            }
        }

        /// <summary>
        /// Refreshes existing list items in place instead of rebuilding them. It indexes
        /// listView1.Items and their sub-items by row and cell, so it needs a prior Bind that left
        /// at least as many items and sub-items as Rows now has.
        /// </summary>
        public void UpdateRows()
        {
            //Zeileninhalt aus Zeilencollection 
            for (int i = 0; i < Rows.Count; i++)
            {
                var s = new List<string>();
                var changed = false;
                // Holds the raw text of the last cell marked CompareItem, so later compared cells
                // in the row can be checked against it.
                var lastItemText = "";
                // Textinhalt jeder Column der aktuellen Zeile holen.
                for (int j = 0; j < Rows[i].Items.Count; j++)
                {
                    string itemText = Rows[i].Items[j].Text;
                    if (Rows[i].Items[j].Editable == EditMode.OpenFileDialog || Rows[i].Items[j].Editable == EditMode.SaveFileDialog)
                    {
                        if (itemText.Trim() == "")
                        {
                            s.Add("");
                        }
                        else
                        {
                            s.Add("(...)\\" + System.IO.Path.GetFileName(itemText));
                        }

                    }
                    else
                    {
                        s.Add(itemText.Trim());
                    }
                    // A compared cell marks the row changed when it differs from a non-empty
                    // preceding compared text. For example, 5 then 7 gives changed, and 5 then
                    // empty also does, but empty then 7 does not, because an empty last text skips
                    // the check. Raw, untrimmed text is compared.
                    if (Rows[i].Items[j].CompareItem)
                    {
                        if (lastItemText != "")
                        {
                            if (lastItemText != itemText)
                            {
                                changed = true;
                            }
                        }
                        lastItemText = itemText;
                    }
                }
                // Vergleich alte -- neue Column Text
                for (int j = 0; j < s.Count; j++)
                {
                    // Text is written only where it differs, so unchanged cells are left
                    // untouched.
                    if (listView1.Items[i].SubItems[j].Text != s[j])
                    {
                        listView1.Items[i].SubItems[j].Text = s[j];
                    }
                }
                // Changed rows get the row's ChangedRowColor and all others its DefaultRowColor,
                // each assigned only when the current color differs.
                if (changed)
                {
                    if (listView1.Items[i].BackColor != Rows[i].ChangedRowColor)
                    {
                        listView1.Items[i].BackColor = Rows[i].ChangedRowColor;
                    }
                }
                else
                {
                    if (listView1.Items[i].BackColor != Rows[i].DefaultRowColor)
                    {
                        listView1.Items[i].BackColor = Rows[i].DefaultRowColor;
                    }
                }
            }
            if (ListViewDataChanged != null) ListViewDataChanged(this, new EventArgs());
        }

        #region Bildschirmaufbau

        public void listView1_Focus()
        {
            listView1.Focus();
        }

        public void textBox1_Focus()
        {
            textBox1.Focus();
        }
       
        #endregion

        #endregion
        
        #region Werte

        /// <summary>
        /// Returns the same collection instance each time; callers fill it in place and then call
        /// Bind or UpdateRows to show the changes.
        /// </summary>
        public CustomRowCollection Rows
        {
            get { return _rows; }
        }

        public CustomColumnCollection Columns
        {
            get { return _columns; }
        }

        public string textBox1_Text
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        } //End textBox1_Text

        public string comboBox1_Text
        {
            get { return comboBox1.Text; }
            set { comboBox1.Text = value; }
        }

        public Boolean textBox1_Visible
        {
            get { return textBox1.Visible; }
            set { textBox1.Visible = value; }
        }

        public Boolean comboBox1_Visible
        {
            get { return comboBox1.Visible; }
            set { comboBox1.Visible = value; }
        }

        /// <summary>
        /// The label properties act on labelTitle.
        /// </summary>
        public Boolean label1_Visible
        {
            get { return labelTitle.Visible; }
            set { labelTitle.Visible = value; }
        }

        public Boolean button1_Visible
        {
            get { return button1.Visible; }
            set { button1.Visible = value; }
        }

        /// <summary>
        /// Returns the list view's live collection, which follows later selection changes.
        /// </summary>
        public ListView.SelectedIndexCollection listView1_SelectedIndices
        {
            get { return listView1.SelectedIndices; }
        }

        public ComboBox.ObjectCollection comboBox1_Items
        {
            get { return comboBox1.Items; }
        }

        public string label1_Text
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        public ComboBoxStyle comboBox1_DropDownStyle
        {
            get { return comboBox1.DropDownStyle; }
            set { comboBox1.DropDownStyle = value; }
        }

        public string button1_Text
        {
            get { return button1.Text; }
            set { button1.Text = value; }
        }

        public ListView.ListViewItemCollection  listView1_Items
        {
            get { return listView1.Items; }
        }

        public System.Drawing.Font ListViewFont
        {
            get { return listView1.Font; }
            set { listView1.Font = value; }
        }

        #endregion
    }
}
