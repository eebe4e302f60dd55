/*
 * Lets the user edit a 24-bit message map in which each bit enables one CAN message, with one
 * checkbox per bit. The map lives in two shared fields on the GPSDatabase singleton: the
 * receiver's original map and a working copy that the panel edits. When the panel is built it
 * copies the original into the working map, shows or hides the model-specific boxes, and then sets
 * every box from the working map. A box change goes through WriteMsgMap, which updates the working
 * map and repaints all boxes and the hex label. The Close button raises the buttonCloseClick event
 * so the host can remove the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonCode;

namespace PM3
{
    public class SetupPortCAN : UserControl
    {
        /// <summary>
        /// One bit per message, bits 0 to 23. The bit order does not follow the message numbers;
        /// for example 1F805 is 0x4 and 1F802 is 0x8. So a mask must always be taken from these
        /// constants, never worked out from the checkbox order.
        /// </summary>
        const int c_iMsgMap_1F010 = 0x1;
        const int c_iMsgMap_1F801 = 0x2;
        const int c_iMsgMap_1F805 = 0x4;
        const int c_iMsgMap_1F802 = 0x8;
        const int c_iMsgMap_1F803 = 0x10;
        const int c_iMsgMap_1F804 = 0x20;
        const int c_iMsgMap_1F809 = 0x40;
        const int c_iMsgMap_1F112 = 0x80;
        const int c_iMsgMap_1F113 = 0x100;
        const int c_iMsgMap_1F119 = 0x200;
        const int c_iMsgMap_1F11A = 0x400;
        const int c_iMsgMap_1FA02 = 0x800;
        const int c_iMsgMap_1FA03 = 0x1000;
        const int c_iMsgMap_1FA04 = 0x2000;
        const int c_iMsgMap_1FA06 = 0x4000;
        /// <summary>
        /// No checkbox uses this bit, so the panel never changes it; it shows only inside the hex
        /// value in labelMsgMap.
        /// </summary>
        const int c_iMsgMap_1F014 = 0x8000;
        const int c_iMsgMap_1FA09 = 0x10000;
        const int c_iMsgMap_1FA0A = 0x20000;
        const int c_iMsgMap_2FFC8 = 0x40000;
        const int c_iMsgMap_2FF0B = 0x80000;
        const int c_iMsgMap_2FF0C = 0x100000;
        const int c_iMsgMap_2FF0D = 0x200000;
        const int c_iMsgMap_2FF0E = 0x400000;
        const int c_iMsgMap_FEE6  = 0x800000;

        /// <summary>
        /// Holds the delegates added through buttonCloseClick; it stays null until the host
        /// subscribes.
        /// </summary>
        EventHandler df;
        /// <summary>
        /// Holds both the original and the working message map, so every instance of the panel
        /// reads and writes the same two values.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;
        SerialConnection _myConnection;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.CheckBox checkBox1F010;
        private System.Windows.Forms.CheckBox checkBox1F801;
        private System.Windows.Forms.CheckBox checkBox1F805;
        private System.Windows.Forms.CheckBox checkBox1F802;
        private System.Windows.Forms.CheckBox checkBox1F803;
        private System.Windows.Forms.CheckBox checkBox1F804;
        private System.Windows.Forms.CheckBox checkBox1F809;
        private System.Windows.Forms.CheckBox checkBox1F112;
        private System.Windows.Forms.CheckBox checkBox1F113;
        private System.Windows.Forms.CheckBox checkBox2FFC8;
        private System.Windows.Forms.CheckBox checkBox1FA0A;
        private System.Windows.Forms.CheckBox checkBox1FA09;
        private System.Windows.Forms.CheckBox checkBox1FA06;
        private System.Windows.Forms.CheckBox checkBox1FA04;
        private System.Windows.Forms.CheckBox checkBox1FA03;
        private System.Windows.Forms.CheckBox checkBox1FA02;
        private System.Windows.Forms.CheckBox checkBox1F11A;
        private System.Windows.Forms.CheckBox checkBox1F119;
        private System.Windows.Forms.CheckBox checkBox2FF0B;
        private System.Windows.Forms.CheckBox checkBox2FF0C;
        private System.Windows.Forms.CheckBox checkBox2FF0D;
        private System.Windows.Forms.CheckBox checkBox2FF0E;
        private System.Windows.Forms.CheckBox checkBoxFEE6;
        private System.Windows.Forms.Label labelMsgMap;
        private System.Windows.Forms.Timer timerRefresh;

        /// <summary>
        /// Custom accessors forward subscriptions to df, so the host sees a Close click as this
        /// control's own event.
        /// </summary>
        public event EventHandler buttonCloseClick { add { df += value; } remove { df -= value; } }   // new button click defn.       

        public SetupPortCAN(SerialConnection inConnection)
        {
            // Must run first: the checkboxes are null until this creates them, and the visibility
            // lines below use them.
            InitializeComponent();
            _myConnection = inConnection;
            // VA320 or VR1010 receivers get only the 2FFC8 box; all other receivers get the 2FF0B
            // to FEE6 boxes instead. Hidden boxes are still set from the map below, and because
            // the user cannot click them, their bits carry through unchanged.
            if ((db.VA320) || (db.VR1010))
            {
                checkBox2FFC8.Visible = true;
                checkBox2FF0B.Visible = false;
                checkBox2FF0C.Visible = false;
                checkBox2FF0D.Visible = false;
                checkBox2FF0E.Visible = false;
                checkBoxFEE6.Visible = false;
            }
            else
            {
                checkBox2FFC8.Visible = false;
                checkBox2FF0B.Visible = true;
                checkBox2FF0C.Visible = true;
                checkBox2FF0D.Visible = true;
                checkBox2FF0E.Visible = true;
                checkBoxFEE6.Visible = true;
            }
            // Edits start from the receiver's current map, so the label shows only the original
            // until a box is changed.
            db.iNewN2KMessageControl = db.iN2KmessageControl;
            // Called directly to fill the label and boxes once; sender and e are unused, so null
            // is fine.
            timerRefresh_Tick(null, null);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Passes on the button as sender, so subscribers get the Close button and not this
            // control.
            if (df != null) df(sender, e);                                     // expose button click event
        }

        /// <summary>
        /// Sets each box from its bit in the working map. For example, a map of 0x41 checks 1F010
        /// (0x1) and 1F809 (0x40) and clears all the others.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            SetMsgMap();
            checkBox1F010.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F010) == c_iMsgMap_1F010);
            checkBox1F801.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F801) == c_iMsgMap_1F801);
            checkBox1F805.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F805) == c_iMsgMap_1F805);
            checkBox1F802.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F802) == c_iMsgMap_1F802);
            checkBox1F803.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F803) == c_iMsgMap_1F803);
            checkBox1F804.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F804) == c_iMsgMap_1F804);
            checkBox1F809.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F809) == c_iMsgMap_1F809);
            checkBox1F112.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F112) == c_iMsgMap_1F112);
            checkBox1F113.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F113) == c_iMsgMap_1F113);
            checkBox1F119.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F119) == c_iMsgMap_1F119);
            checkBox1F11A.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1F11A) == c_iMsgMap_1F11A);
            checkBox1FA02.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1FA02) == c_iMsgMap_1FA02);
            checkBox1FA03.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1FA03) == c_iMsgMap_1FA03);
            checkBox1FA04.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1FA04) == c_iMsgMap_1FA04);
            checkBox1FA06.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1FA06) == c_iMsgMap_1FA06);
            checkBox1FA09.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1FA09) == c_iMsgMap_1FA09);
            checkBox1FA0A.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_1FA0A) == c_iMsgMap_1FA0A);
            checkBox2FFC8.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_2FFC8) == c_iMsgMap_2FFC8);
            checkBox2FF0B.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_2FF0B) == c_iMsgMap_2FF0B);
            checkBox2FF0C.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_2FF0C) == c_iMsgMap_2FF0C);
            checkBox2FF0D.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_2FF0D) == c_iMsgMap_2FF0D);
            checkBox2FF0E.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_2FF0E) == c_iMsgMap_2FF0E);
            checkBoxFEE6.Checked = ((db.iNewN2KMessageControl & c_iMsgMap_FEE6) == c_iMsgMap_FEE6);

            // Leaves the timer off, so a timer tick refreshes once at most. The timer is never
            // switched on here, so the refresh runs only when the code calls this method directly.
            timerRefresh.Enabled = false;
        }
        /// <summary>
        /// Shows the maps as uppercase hex with no padding. With an original of 0x3 and a working
        /// map of 0x7, the label reads "Original MsgMap 0x3 New MsgMap 0x7". The second part
        /// appears only while the two maps differ.
        /// </summary>
        private void SetMsgMap()
        {
            labelMsgMap.Text = "Original MsgMap 0x" + db.iN2KmessageControl.ToString("X");
            if (db.iNewN2KMessageControl != db.iN2KmessageControl)
                labelMsgMap.Text += " New MsgMap 0x" + db.iNewN2KMessageControl.ToString("X");
        }

        /// <summary>
        /// Applies one box's change to the shared working map, then redraws all boxes and the label
        /// from the new map. When bEnable is true, the OR leaves the map unchanged if the bit was
        /// already set.
        /// </summary>
        void WriteMsgMap(bool bEnable, int iBitMask)
        {
            if (bEnable) db.iNewN2KMessageControl |= iBitMask;
            else db.iNewN2KMessageControl ^= iBitMask;
            timerRefresh_Tick(null, null);
        }
        /// <summary>
        /// Every CheckedChanged handler below follows one pattern: pass the box's new state and its
        /// own constant to WriteMsgMap. A new message needs a constant, a box, a handler like this
        /// one, and a line in timerRefresh_Tick.
        /// </summary>
        private void checkBox1F010_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F010.Checked, c_iMsgMap_1F010);
        }

        private void checkBox1F801_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F801.Checked, c_iMsgMap_1F801);
        }

        private void checkBox1F805_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F805.Checked, c_iMsgMap_1F805);
        }

        private void checkBox1F802_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F802.Checked, c_iMsgMap_1F802);
        }

        private void checkBox1F803_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F803.Checked, c_iMsgMap_1F803);
        }

        private void checkBox1F804_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F804.Checked, c_iMsgMap_1F804);
        }

        private void checkBox1F809_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F809.Checked, c_iMsgMap_1F809);
        }

        private void checkBox1F112_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F112.Checked, c_iMsgMap_1F112);
        }

        private void checkBox1F113_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F113.Checked, c_iMsgMap_1F113);
        }

        private void checkBox1F119_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F119.Checked, c_iMsgMap_1F119);
        }

        private void checkBox1F11A_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1F11A.Checked, c_iMsgMap_1F11A);
        }

        private void checkBox1FA02_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1FA02.Checked, c_iMsgMap_1FA02);
        }

        private void checkBox1FA03_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1FA03.Checked, c_iMsgMap_1FA03);
        }

        private void checkBox1FA04_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1FA04.Checked, c_iMsgMap_1FA04);
        }

        private void checkBox1FA06_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1FA06.Checked, c_iMsgMap_1FA06);
        }

        private void checkBox1FA09_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1FA09.Checked, c_iMsgMap_1FA09);
        }

        private void checkBox1FA0A_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox1FA0A.Checked, c_iMsgMap_1FA0A);
        }

        private void checkBox2FFC8_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox2FFC8.Checked, c_iMsgMap_2FFC8);
        }

        private void checkBox2FF0B_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox2FF0B.Checked, c_iMsgMap_2FF0B);
        }

        private void checkBox2FF0C_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox2FF0C.Checked, c_iMsgMap_2FF0C);
        }

        private void checkBox2FF0D_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox2FF0D.Checked, c_iMsgMap_2FF0D);
        }

        private void checkBox2FF0E_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBox2FF0E.Checked, c_iMsgMap_2FF0E);
        }

        private void checkBoxFEE6_CheckedChanged(object sender, EventArgs e)
        {
            WriteMsgMap(checkBoxFEE6.Checked, c_iMsgMap_FEE6);
        }

        /// <summary>
        /// The components container owns timerRefresh, so disposing it also stops and frees the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a title strip 25 px high with the Close button anchored top right,
        /// then two columns of boxes at x 43 and x 419, set 23 px apart. The model-specific boxes
        /// start lower, at y 297. This method also wires each CheckedChanged handler, and it
        /// creates the timer with an interval of 2000 ms inside components so that Dispose can free
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBox1F010 = new System.Windows.Forms.CheckBox();
            this.checkBox1F801 = new System.Windows.Forms.CheckBox();
            this.checkBox1F805 = new System.Windows.Forms.CheckBox();
            this.checkBox1F802 = new System.Windows.Forms.CheckBox();
            this.checkBox1F803 = new System.Windows.Forms.CheckBox();
            this.checkBox1F804 = new System.Windows.Forms.CheckBox();
            this.checkBox1F809 = new System.Windows.Forms.CheckBox();
            this.checkBox1F112 = new System.Windows.Forms.CheckBox();
            this.checkBox1F113 = new System.Windows.Forms.CheckBox();
            this.checkBox2FFC8 = new System.Windows.Forms.CheckBox();
            this.checkBox1FA0A = new System.Windows.Forms.CheckBox();
            this.checkBox1FA09 = new System.Windows.Forms.CheckBox();
            this.checkBox1FA06 = new System.Windows.Forms.CheckBox();
            this.checkBox1FA04 = new System.Windows.Forms.CheckBox();
            this.checkBox1FA03 = new System.Windows.Forms.CheckBox();
            this.checkBox1FA02 = new System.Windows.Forms.CheckBox();
            this.checkBox1F11A = new System.Windows.Forms.CheckBox();
            this.checkBox1F119 = new System.Windows.Forms.CheckBox();
            this.checkBox2FF0B = new System.Windows.Forms.CheckBox();
            this.checkBox2FF0C = new System.Windows.Forms.CheckBox();
            this.checkBox2FF0D = new System.Windows.Forms.CheckBox();
            this.checkBox2FF0E = new System.Windows.Forms.CheckBox();
            this.checkBoxFEE6 = new System.Windows.Forms.CheckBox();
            this.labelMsgMap = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 25);
            this.panel1.TabIndex = 125;

            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Setup - CAN Port";

            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(776, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(21, 20);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);

            this.checkBox1F010.AutoSize = true;
            this.checkBox1F010.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F010.Location = new System.Drawing.Point(43, 73);
            this.checkBox1F010.Name = "checkBox1F010";
            this.checkBox1F010.Size = new System.Drawing.Size(203, 17);
            this.checkBox1F010.TabIndex = 126;
            this.checkBox1F010.Text = "0x1F010, 126992 System Time";
            this.checkBox1F010.UseVisualStyleBackColor = true;
            this.checkBox1F010.CheckedChanged += new System.EventHandler(this.checkBox1F010_CheckedChanged);

            this.checkBox1F801.AutoSize = true;
            this.checkBox1F801.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F801.Location = new System.Drawing.Point(43, 96);
            this.checkBox1F801.Name = "checkBox1F801";
            this.checkBox1F801.Size = new System.Drawing.Size(251, 17);
            this.checkBox1F801.TabIndex = 127;
            this.checkBox1F801.Text = "0x1F801, 129025 Position Rapid update";
            this.checkBox1F801.UseVisualStyleBackColor = true;
            this.checkBox1F801.CheckedChanged += new System.EventHandler(this.checkBox1F801_CheckedChanged);

            this.checkBox1F805.AutoSize = true;
            this.checkBox1F805.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F805.Location = new System.Drawing.Point(43, 119);
            this.checkBox1F805.Name = "checkBox1F805";
            this.checkBox1F805.Size = new System.Drawing.Size(240, 17);
            this.checkBox1F805.TabIndex = 128;
            this.checkBox1F805.Text = "0x1F805, 129029 GNSS Position Data";
            this.checkBox1F805.UseVisualStyleBackColor = true;
            this.checkBox1F805.CheckedChanged += new System.EventHandler(this.checkBox1F805_CheckedChanged);

            this.checkBox1F802.AutoSize = true;
            this.checkBox1F802.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F802.Location = new System.Drawing.Point(43, 142);
            this.checkBox1F802.Name = "checkBox1F802";
            this.checkBox1F802.Size = new System.Drawing.Size(272, 17);
            this.checkBox1F802.TabIndex = 129;
            this.checkBox1F802.Text = "0x1F802, 129026 COG & SOG, Rapid update";
            this.checkBox1F802.UseVisualStyleBackColor = true;
            this.checkBox1F802.CheckedChanged += new System.EventHandler(this.checkBox1F802_CheckedChanged);

            this.checkBox1F803.AutoSize = true;
            this.checkBox1F803.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F803.Location = new System.Drawing.Point(43, 165);
            this.checkBox1F803.Name = "checkBox1F803";
            this.checkBox1F803.Size = new System.Drawing.Size(370, 17);
            this.checkBox1F803.TabIndex = 130;
            this.checkBox1F803.Text = "0x1F803, 129027 Position Delta, High Precision rapid update";
            this.checkBox1F803.UseVisualStyleBackColor = true;
            this.checkBox1F803.CheckedChanged += new System.EventHandler(this.checkBox1F803_CheckedChanged);

            this.checkBox1F804.AutoSize = true;
            this.checkBox1F804.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F804.Location = new System.Drawing.Point(43, 188);
            this.checkBox1F804.Name = "checkBox1F804";
            this.checkBox1F804.Size = new System.Drawing.Size(372, 17);
            this.checkBox1F804.TabIndex = 131;
            this.checkBox1F804.Text = "0x1F804, 129028 Altitude Delta, High Precision Rapid update";
            this.checkBox1F804.UseVisualStyleBackColor = true;
            this.checkBox1F804.CheckedChanged += new System.EventHandler(this.checkBox1F804_CheckedChanged);

            this.checkBox1F809.AutoSize = true;
            this.checkBox1F809.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F809.Location = new System.Drawing.Point(43, 211);
            this.checkBox1F809.Name = "checkBox1F809";
            this.checkBox1F809.Size = new System.Drawing.Size(227, 17);
            this.checkBox1F809.TabIndex = 132;
            this.checkBox1F809.Text = "0x1F809, 129033 Local Time Offset";
            this.checkBox1F809.UseVisualStyleBackColor = true;
            this.checkBox1F809.CheckedChanged += new System.EventHandler(this.checkBox1F809_CheckedChanged);

            this.checkBox1F112.AutoSize = true;
            this.checkBox1F112.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F112.Location = new System.Drawing.Point(43, 234);
            this.checkBox1F112.Name = "checkBox1F112";
            this.checkBox1F112.Size = new System.Drawing.Size(214, 17);
            this.checkBox1F112.TabIndex = 133;
            this.checkBox1F112.Text = "0x1F112, 127250 Vessel Heading";
            this.checkBox1F112.UseVisualStyleBackColor = true;
            this.checkBox1F112.CheckedChanged += new System.EventHandler(this.checkBox1F112_CheckedChanged);

            this.checkBox1F113.AutoSize = true;
            this.checkBox1F113.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F113.Location = new System.Drawing.Point(43, 257);
            this.checkBox1F113.Name = "checkBox1F113";
            this.checkBox1F113.Size = new System.Drawing.Size(198, 17);
            this.checkBox1F113.TabIndex = 134;
            this.checkBox1F113.Text = "0x1F113, 127251 Rate of Turn";
            this.checkBox1F113.UseVisualStyleBackColor = true;
            this.checkBox1F113.CheckedChanged += new System.EventHandler(this.checkBox1F113_CheckedChanged);

            this.checkBox2FFC8.AutoSize = true;
            this.checkBox2FFC8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox2FFC8.Location = new System.Drawing.Point(419, 257);
            this.checkBox2FFC8.Name = "checkBox2FFC8";
            this.checkBox2FFC8.Size = new System.Drawing.Size(295, 17);
            this.checkBox2FFC8.TabIndex = 143;
            this.checkBox2FFC8.Text = "0x2FFC8, 196552 Receiver System Diagnostics";
            this.checkBox2FFC8.UseVisualStyleBackColor = true;
            this.checkBox2FFC8.CheckedChanged += new System.EventHandler(this.checkBox2FFC8_CheckedChanged);

            this.checkBox1FA0A.AutoSize = true;
            this.checkBox1FA0A.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1FA0A.Location = new System.Drawing.Point(419, 234);
            this.checkBox1FA0A.Name = "checkBox1FA0A";
            this.checkBox1FA0A.Size = new System.Drawing.Size(246, 17);
            this.checkBox1FA0A.TabIndex = 142;
            this.checkBox1FA0A.Text = "0x1FA0A, 129546 GNSS RAIM Settings";
            this.checkBox1FA0A.UseVisualStyleBackColor = true;
            this.checkBox1FA0A.CheckedChanged += new System.EventHandler(this.checkBox1FA0A_CheckedChanged);

            this.checkBox1FA09.AutoSize = true;
            this.checkBox1FA09.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1FA09.Location = new System.Drawing.Point(419, 211);
            this.checkBox1FA09.Name = "checkBox1FA09";
            this.checkBox1FA09.Size = new System.Drawing.Size(237, 17);
            this.checkBox1FA09.TabIndex = 141;
            this.checkBox1FA09.Text = "0x1FA09, 129545 GNSS RAIM Output";
            this.checkBox1FA09.UseVisualStyleBackColor = true;
            this.checkBox1FA09.CheckedChanged += new System.EventHandler(this.checkBox1FA09_CheckedChanged);

            this.checkBox1FA06.AutoSize = true;
            this.checkBox1FA06.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1FA06.Location = new System.Drawing.Point(419, 188);
            this.checkBox1FA06.Name = "checkBox1FA06";
            this.checkBox1FA06.Size = new System.Drawing.Size(329, 17);
            this.checkBox1FA06.TabIndex = 140;
            this.checkBox1FA06.Text = "0x1FA06, 129542 GNSS Pseudorange Noise Statistics";
            this.checkBox1FA06.UseVisualStyleBackColor = true;
            this.checkBox1FA06.CheckedChanged += new System.EventHandler(this.checkBox1FA06_CheckedChanged);

            this.checkBox1FA04.AutoSize = true;
            this.checkBox1FA04.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1FA04.Location = new System.Drawing.Point(419, 165);
            this.checkBox1FA04.Name = "checkBox1FA04";
            this.checkBox1FA04.Size = new System.Drawing.Size(235, 17);
            this.checkBox1FA04.TabIndex = 139;
            this.checkBox1FA04.Text = "0x1FA04, 129540 GNSS Sats in View";
            this.checkBox1FA04.UseVisualStyleBackColor = true;
            this.checkBox1FA04.CheckedChanged += new System.EventHandler(this.checkBox1FA04_CheckedChanged);

            this.checkBox1FA03.AutoSize = true;
            this.checkBox1FA03.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1FA03.Location = new System.Drawing.Point(419, 142);
            this.checkBox1FA03.Name = "checkBox1FA03";
            this.checkBox1FA03.Size = new System.Drawing.Size(196, 17);
            this.checkBox1FA03.TabIndex = 138;
            this.checkBox1FA03.Text = "0x1FA03, 129539 GNSS DOPs";
            this.checkBox1FA03.UseVisualStyleBackColor = true;
            this.checkBox1FA03.CheckedChanged += new System.EventHandler(this.checkBox1FA03_CheckedChanged);

            this.checkBox1FA02.AutoSize = true;
            this.checkBox1FA02.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1FA02.Location = new System.Drawing.Point(419, 119);
            this.checkBox1FA02.Name = "checkBox1FA02";
            this.checkBox1FA02.Size = new System.Drawing.Size(247, 17);
            this.checkBox1FA02.TabIndex = 137;
            this.checkBox1FA02.Text = "0x1FA02, 129538 GNSS Control Status";
            this.checkBox1FA02.UseVisualStyleBackColor = true;
            this.checkBox1FA02.CheckedChanged += new System.EventHandler(this.checkBox1FA02_CheckedChanged);

            this.checkBox1F11A.AutoSize = true;
            this.checkBox1F11A.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F11A.Location = new System.Drawing.Point(419, 96);
            this.checkBox1F11A.Name = "checkBox1F11A";
            this.checkBox1F11A.Size = new System.Drawing.Size(233, 17);
            this.checkBox1F11A.TabIndex = 136;
            this.checkBox1F11A.Text = "0x1F11A, 127258 Magnetic Variation";
            this.checkBox1F11A.UseVisualStyleBackColor = true;
            this.checkBox1F11A.CheckedChanged += new System.EventHandler(this.checkBox1F11A_CheckedChanged);

            this.checkBox1F119.AutoSize = true;
            this.checkBox1F119.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox1F119.Location = new System.Drawing.Point(419, 73);
            this.checkBox1F119.Name = "checkBox1F119";
            this.checkBox1F119.Size = new System.Drawing.Size(266, 17);
            this.checkBox1F119.TabIndex = 135;
            this.checkBox1F119.Text = "0x1F119, 127257 Attitude, Yaw, Pitch, Roll";
            this.checkBox1F119.UseVisualStyleBackColor = true;
            this.checkBox1F119.CheckedChanged += new System.EventHandler(this.checkBox1F119_CheckedChanged);

            this.checkBox2FF0B.AutoSize = true;
            this.checkBox2FF0B.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox2FF0B.Location = new System.Drawing.Point(419, 297);
            this.checkBox2FF0B.Name = "checkBox2FF0B";
            this.checkBox2FF0B.Size = new System.Drawing.Size(243, 17);
            this.checkBox2FF0B.TabIndex = 144;
            this.checkBox2FF0B.Text = "0x2FF0B, 196363 COG, SOG, Heading";
            this.checkBox2FF0B.UseVisualStyleBackColor = true;
            this.checkBox2FF0B.CheckedChanged += new System.EventHandler(this.checkBox2FF0B_CheckedChanged);

            this.checkBox2FF0C.AutoSize = true;
            this.checkBox2FF0C.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox2FF0C.Location = new System.Drawing.Point(419, 320);
            this.checkBox2FF0C.Name = "checkBox2FF0C";
            this.checkBox2FF0C.Size = new System.Drawing.Size(258, 17);
            this.checkBox2FF0C.TabIndex = 145;
            this.checkBox2FF0C.Text = "0x2FF0C, 196364 Latitude and Longitude";
            this.checkBox2FF0C.UseVisualStyleBackColor = true;
            this.checkBox2FF0C.CheckedChanged += new System.EventHandler(this.checkBox2FF0C_CheckedChanged);

            this.checkBox2FF0D.AutoSize = true;
            this.checkBox2FF0D.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox2FF0D.Location = new System.Drawing.Point(419, 343);
            this.checkBox2FF0D.Name = "checkBox2FF0D";
            this.checkBox2FF0D.Size = new System.Drawing.Size(285, 17);
            this.checkBox2FF0D.TabIndex = 146;
            this.checkBox2FF0D.Text = "0x2FF0D, 196365 Speed and Stdev Residuals";
            this.checkBox2FF0D.UseVisualStyleBackColor = true;
            this.checkBox2FF0D.CheckedChanged += new System.EventHandler(this.checkBox2FF0D_CheckedChanged);

            this.checkBox2FF0E.AutoSize = true;
            this.checkBox2FF0E.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox2FF0E.Location = new System.Drawing.Point(419, 366);
            this.checkBox2FF0E.Name = "checkBox2FF0E";
            this.checkBox2FF0E.Size = new System.Drawing.Size(213, 17);
            this.checkBox2FF0E.TabIndex = 147;
            this.checkBox2FF0E.Text = "0x2FF0E, 196366 ROT, Pitch, Roll";
            this.checkBox2FF0E.UseVisualStyleBackColor = true;
            this.checkBox2FF0E.CheckedChanged += new System.EventHandler(this.checkBox2FF0E_CheckedChanged);

            this.checkBoxFEE6.AutoSize = true;
            this.checkBoxFEE6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBoxFEE6.Location = new System.Drawing.Point(419, 389);
            this.checkBoxFEE6.Name = "checkBoxFEE6";
            this.checkBoxFEE6.Size = new System.Drawing.Size(198, 17);
            this.checkBoxFEE6.TabIndex = 148;
            this.checkBoxFEE6.Text = "0xFEE6, 65254 Date and Time";
            this.checkBoxFEE6.UseVisualStyleBackColor = true;
            this.checkBoxFEE6.CheckedChanged += new System.EventHandler(this.checkBoxFEE6_CheckedChanged);

            this.labelMsgMap.AutoSize = true;
            this.labelMsgMap.Location = new System.Drawing.Point(40, 43);
            this.labelMsgMap.Name = "labelMsgMap";
            this.labelMsgMap.Size = new System.Drawing.Size(35, 13);
            this.labelMsgMap.TabIndex = 149;
            this.labelMsgMap.Text = "label1";

            this.timerRefresh.Interval = 2000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelMsgMap);
            this.Controls.Add(this.checkBoxFEE6);
            this.Controls.Add(this.checkBox2FF0E);
            this.Controls.Add(this.checkBox2FF0D);
            this.Controls.Add(this.checkBox2FF0C);
            this.Controls.Add(this.checkBox2FF0B);
            this.Controls.Add(this.checkBox2FFC8);
            this.Controls.Add(this.checkBox1FA0A);
            this.Controls.Add(this.checkBox1FA09);
            this.Controls.Add(this.checkBox1FA06);
            this.Controls.Add(this.checkBox1FA04);
            this.Controls.Add(this.checkBox1FA03);
            this.Controls.Add(this.checkBox1FA02);
            this.Controls.Add(this.checkBox1F11A);
            this.Controls.Add(this.checkBox1F119);
            this.Controls.Add(this.checkBox1F113);
            this.Controls.Add(this.checkBox1F112);
            this.Controls.Add(this.checkBox1F809);
            this.Controls.Add(this.checkBox1F804);
            this.Controls.Add(this.checkBox1F803);
            this.Controls.Add(this.checkBox1F802);
            this.Controls.Add(this.checkBox1F805);
            this.Controls.Add(this.checkBox1F801);
            this.Controls.Add(this.checkBox1F010);
            this.Controls.Add(this.panel1);
            this.Name = "SetupPortCAN";
            this.Size = new System.Drawing.Size(800, 550);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
