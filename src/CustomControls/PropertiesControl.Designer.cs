using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public partial class PropertiesControl : System.Windows.Forms.UserControl
    {

        #region 'Form-Overrides erstellt vom Designer

        //UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.

        [System.Diagnostics.DebuggerNonUserCode()]

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {

                components.Dispose();

            }
            base.Dispose(disposing);

        }



        //Für den Windows Form-Designer ist die folgende Prozedur erforderlich

        //Sie kann mit dem Windows Form-Designer modifiziert werden.  

        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.

        [System.Diagnostics.DebuggerStepThrough()]

        private void InitializeComponent()
        {

            this.listView1 = new System.Windows.Forms.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            this.listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 39);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(240, 102);
            this.listView1.TabIndex = 3;
            this.listView1.View = System.Windows.Forms.View.Details;
            
            this.button1.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(206, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 20);
            this.button1.TabIndex = 8;
            this.button1.Text = "...";
            this.button1.Visible = false;
            
            this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.comboBox1.Location = new System.Drawing.Point(6, 17);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(194, 20);
            this.comboBox1.TabIndex = 6;
            this.comboBox1.Visible = false;
            
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(2, 2);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(198, 15);
            
            this.labelTitle.Text = "labelTitle";
            this.labelTitle.Visible = false;
            
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            this.textBox1.Location = new System.Drawing.Point(6, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(194, 20);
            this.textBox1.TabIndex = 7;
            this.textBox1.Visible = false;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;

            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.textBox1);
            this.Name = "PropertiesControl";
            this.Size = new System.Drawing.Size(240, 141);
            this.ResumeLayout(false);

        }

        protected ListView listView1;
        protected Button button1;
        protected ComboBox comboBox1;
        protected Label labelTitle;
        protected TextBox textBox1;

        #endregion
    }
}
