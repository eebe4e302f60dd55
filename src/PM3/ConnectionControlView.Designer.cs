using System;

namespace PM3
{
    public class ConnectionControlView : ConnectionControl, IConnectionControl
    {
        private System.EventHandler LoadEvent;
        private System.EventHandler DisposedEvent;
        private System.EventHandler buttonSearchClickEvent;
        private System.EventHandler buttonDemoClickEvent;
        private System.EventHandler buttonGoToPocketMAXClickEvent;
        private System.EventHandler buttonGoToConfigMinClickEvent;
        private System.EventHandler comboBoxModeSelectedIndexChangedEvent;
        private System.EventHandler menuItemExitClickEvent;
        private System.EventHandler buttonDemoFileOKClickEvent;
        private System.EventHandler buttonDemoFileCancelClickEvent;
        private System.EventHandler comboBoxDemoFileOptionsSelectedIndexChangedEvent;
        private System.EventHandler comboBoxConnectionTypeSelectedIndexChangedEvent;
        private System.EventHandler LoadConfigMinControlsEvent;
        private System.EventHandler LoadPocketMAXControlsEvent;

        #region Code Organil: public Events his.Controls
        public event System.EventHandler ControlLoad
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                LoadEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                LoadEvent -= value;
            }
        }
        public event System.EventHandler ControlDisposed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DisposedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DisposedEvent -= value;
            }
        }
        public event System.EventHandler buttonSearchClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                buttonSearchClickEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                buttonSearchClickEvent -= value;
            }
        }
        public event System.EventHandler buttonDemoClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                buttonDemoClickEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                buttonDemoClickEvent -= value;
            }
        }
        public event System.EventHandler buttonGoToPocketMAXClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                buttonGoToPocketMAXClickEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                buttonGoToPocketMAXClickEvent -= value;
            }
        }
        public event System.EventHandler buttonGoToConfigMinClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                buttonGoToConfigMinClickEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                buttonGoToConfigMinClickEvent -= value;
            }
        }
        public event System.EventHandler comboBoxModeSelectedIndexChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                comboBoxModeSelectedIndexChangedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                comboBoxModeSelectedIndexChangedEvent -= value;
            }
        }
        public event System.EventHandler menuItemExitClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                menuItemExitClickEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                menuItemExitClickEvent -= value;
            }
        }
        public event System.EventHandler buttonDemoFileOKClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                buttonDemoFileOKClickEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                buttonDemoFileOKClickEvent -= value;
            }
        }
        public event System.EventHandler buttonDemoFileCancelClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                buttonDemoFileCancelClickEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                buttonDemoFileCancelClickEvent -= value;
            }
        }
        public event System.EventHandler comboBoxDemoFileOptionsSelectedIndexChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                comboBoxDemoFileOptionsSelectedIndexChangedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                comboBoxDemoFileOptionsSelectedIndexChangedEvent -= value;
            }
        }
        public event System.EventHandler comboBoxConnectionTypeSelectedIndexChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                comboBoxConnectionTypeSelectedIndexChangedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                comboBoxConnectionTypeSelectedIndexChangedEvent -= value;
            }
        }

        public event System.EventHandler LoadConfigMinControls
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                LoadConfigMinControlsEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                LoadConfigMinControlsEvent -= value;
            }
        }

        public event System.EventHandler LoadPocketMaxControls
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                LoadPocketMAXControlsEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                LoadPocketMAXControlsEvent -= value;
            }
        }
        #endregion

        public ConnectionControlView()
        {

            // Set the icon
            Icon = PM3.Properties.Resources.PribeTro;

            // Set the form text
            Text = PM3.Properties.Resources.ApplicationNameVector;

            menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            IConnectionControl connectionControl = this;

            new ConnectionControlPresenter(connectionControl);

            // Forward Click events
            buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            buttonDemo.Click += new System.EventHandler(this.buttonDemo_Click);
            buttonDemoFileCancel.Click += new System.EventHandler(this.buttonDemoFileCancel_Click);
            buttonDemoFileOK.Click += new System.EventHandler(this.buttonDemoFileOK_Click);
            buttonQuickConfig.Click += new System.EventHandler(this.buttonQuickConfig_Click);
            buttonGoToPocketMAX.Click += new System.EventHandler(this.buttonGoToPocketMAX_Click);
            comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            comboBoxDemoFileOptions.SelectedIndexChanged += new System.EventHandler(this.comboBoxDemoFileOptions_SelectedIndexChanged);
            comboBoxConnectionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxConnectionType_SelectedIndexChanged);

            this.Disposed += new System.EventHandler(this.ConnectionControlView_Disposed);

            if (LoadEvent != null)
                LoadEvent(this, new System.EventArgs());
        }

        #region Code Organil: his.Controls Events
        private void comboBoxConnectionType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxConnectionTypeSelectedIndexChangedEvent != null)
                comboBoxConnectionTypeSelectedIndexChangedEvent(sender, e);
        }
        private void comboBoxDemoFileOptions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxDemoFileOptionsSelectedIndexChangedEvent != null)
                comboBoxDemoFileOptionsSelectedIndexChangedEvent(sender, e);
        }
        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            if (menuItemExitClickEvent != null)
                menuItemExitClickEvent(sender, e);
        }
        private void buttonDemoFileCancel_Click(object sender, System.EventArgs e)
        {
            if (buttonDemoFileCancelClickEvent != null)
                buttonDemoFileCancelClickEvent(sender, e);
        }        
        private void buttonDemoFileOK_Click(object sender, System.EventArgs e)
        {
            if (buttonDemoFileOKClickEvent != null)
                buttonDemoFileOKClickEvent(sender, e);
        }        
        private void comboBoxMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxModeSelectedIndexChangedEvent != null)
                comboBoxModeSelectedIndexChangedEvent(sender, e);
        }            
        private void ConnectionControlView_Disposed(object sender, System.EventArgs e)
        {
            if (DisposedEvent != null)
                DisposedEvent(sender, e);
        }
        private void buttonSearch_Click(object sender, System.EventArgs e)
        {
            if (buttonSearchClickEvent != null)
                buttonSearchClickEvent(sender, e);
        }
        private void buttonGoToPocketMAX_Click(object sender, System.EventArgs e)
        {
            if (buttonGoToPocketMAXClickEvent != null)
                buttonGoToPocketMAXClickEvent(sender, e);
        }
        private void buttonQuickConfig_Click(object sender, System.EventArgs e)
        {
            if (buttonGoToConfigMinClickEvent != null)
                buttonGoToConfigMinClickEvent(sender, e);
        }
        private void buttonDemo_Click(object sender, System.EventArgs e)
        {
            if (buttonDemoClickEvent != null)
                buttonDemoClickEvent(sender, e);
        }
        #endregion

        #region Code Organil: Controls properties        

        public string comboBoxPorts_Text
        {
            get { return comboBoxPorts.Text; }
            set { comboBoxPorts.Text = value; }
        }
        public string comboBoxConnectionType_Text
        {
            get { return comboBoxConnectionType.Text; }
            set { comboBoxConnectionType.Text = value; }
        }
        public System.Windows.Forms.ComboBox.ObjectCollection comboBoxPorts_Items
        {
            get { return comboBoxPorts.Items; }
        }        
        public string comboBoxBaudRate_Text
        {
            get { return comboBoxBaudRate.Text; }
            set { comboBoxBaudRate.Text = value; }
        }
        public bool comboBoxBaudRate_Enabled
        {
            get { return comboBoxBaudRate.Enabled; }
            set
            {
                if (comboBoxBaudRate.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetComboBoxBaudRateEnabled);
                    comboBoxBaudRate.Invoke(ubd, new object[] { value });
                }
                else
                {
                    SetComboBoxBaudRateEnabled(value);
                }
            }
        }
        private void SetComboBoxBaudRateEnabled(bool value)
        {
            comboBoxBaudRate.Enabled = value;
        }    
        public int comboBoxPorts_SelectedIndex
        {
           
            get { return comboBoxPorts.SelectedIndex; }
            set { comboBoxPorts.SelectedIndex = value; }
        }        
        public bool buttonSearch_Enabled
        {
            get { return buttonSearch.Enabled; }
            set
            {
                if (buttonSearch.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetButtonSearchEnabled);
                    buttonSearch.Invoke(ubd, new object[] { value });
                }
                else
                {
                    SetButtonSearchEnabled(value);
                }
            }
        }
        private void SetButtonSearchEnabled(bool enabled)
        {
            buttonSearch.Enabled = enabled;
        }

        public bool buttonDemo_Enabled
        {
            get { return buttonDemo.Enabled; }
            set
            {
                if (buttonDemo.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetButtonDemoEnabled);
                    buttonDemo.Invoke(ubd, new object[] { value });
                }
                else
                {
                    SetButtonDemoEnabled(value);
                }
            }
        }
        private void SetButtonDemoEnabled(bool enabled)
        {
            buttonDemo.Enabled = enabled;
        }
        public string textBoxPort_Text
        {
            get { return textBoxPort.Text; }
            set { textBoxPort.Text = value; }
        }
        public string textBoxIP_Text
        {
            get { return textBoxIP.Text; }
            set { textBoxIP.Text = value; }
        }
        public bool textBoxPort_Enabled
        {
            get { return textBoxPort.Enabled; }
            set
            {
                 if (textBoxPort.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetTextBoxPortEnabled);
                    textBoxPort.Invoke(ubd, new object[] { value });
                }
                else
                {
                     SetTextBoxPortEnabled(value);
                }
            }
        }
        private void SetTextBoxPortEnabled(bool value)
        {
            textBoxPort.Enabled = value;
        }    
        public bool textBoxIP_Enabled
        {
            get { return textBoxIP.Enabled; }
            set
            {
                 if (textBoxIP.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetTextBoxIPEnabled);
                    textBoxIP.Invoke(ubd, new object[] { value });
                }
                else
                {
                     SetTextBoxIPEnabled(value);
                }
            }
        }
        private void SetTextBoxIPEnabled(bool value)
        {
            textBoxIP.Enabled = value;
        }    
        public bool comboBoxPorts_Enabled
        {
            get { return comboBoxPorts.Enabled; }
            set
            {
                 if (comboBoxPorts.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetComboBoxPortsEnabled);
                    comboBoxPorts.Invoke(ubd, new object[] { value });
                }
                else
                {
                     SetComboBoxPortsEnabled(value);
                }
            }
        }
        private void SetComboBoxPortsEnabled(bool value)
        {
            comboBoxPorts.Enabled = value;
        }    
        public string buttonSearch_Text
        {
            get { return buttonSearch.Text; }
            set 
            {
                if (buttonSearch.InvokeRequired)
                {
                    UpdateTextDelegate utd = new UpdateTextDelegate(SetButtonSearchText);
                    buttonSearch.Invoke(utd, new object[] { value });
                }
                else
                {
                    SetButtonSearchText(value); 
                }               
            }
        }
        private void SetButtonSearchText(string str)
        {
            buttonSearch.Text = str;
        }
        public string buttonDemo_Text
        {
            get { return buttonDemo.Text; }
            set 
            {
                if (buttonDemo.Text != value)
                    buttonDemo.Text = value; 
            }
        }
        public string labelStatusLine1_Text
        {
            get { return labelStatusLine1.Text; }
            set
            {
                if (labelStatusLine1.InvokeRequired)
                {
                    UpdateTextDelegate utd = new UpdateTextDelegate(SetStatusLine1);
                    labelStatusLine1.Invoke(utd, new object[] { value });
                }
                else
                {
                    SetStatusLine1(value);
                }
            }
        }
        private void SetStatusLine1(string str)
        {
            labelStatusLine1.Text = str;
            labelStatusLine1.Update();
        }
        public string labelStatusLine2_Text
        {
            get { return labelStatusLine2.Text; }
            set
            {
                if (labelStatusLine2.InvokeRequired)
                {
                    UpdateTextDelegate utd = new UpdateTextDelegate(SetStatusLine2);
                    labelStatusLine2.Invoke(utd, new object[] { value });
                } 
                else
                {
                    SetStatusLine2(value);
                }
                
            }
        }
        private void SetStatusLine2(string str)
        {
            labelStatusLine2.Text = str;
            labelStatusLine2.Update();
        }
        public string labelStatusLine3_Text
        {
            get { return labelStatusLine3.Text; }
            set
            {
                if (labelStatusLine3.InvokeRequired)
                {
                    UpdateTextDelegate utd = new UpdateTextDelegate(SetStatusLine3);
                    labelStatusLine3.Invoke(utd, new object[] { value });
                }
                else
                {
                    SetStatusLine3(str: value);
                }
            }
        }
        private void SetStatusLine3(string str)
        {
            labelStatusLine3.Text = str;
            labelStatusLine3.Update();
        }
        public int comboBoxMode_SelectedIndex
        {
            get
            {
                if (comboBoxMode.InvokeRequired)
                    return (int)comboBoxMode.Invoke(new Func<int>(GetComboBoxModeSelectedIndex));
                else
                    return (GetComboBoxModeSelectedIndex());
            }
            set
            {
                if (comboBoxMode.InvokeRequired)
                {
                    UpdateIntDelegate uid = new UpdateIntDelegate(SetComboBoxModeSelectedIndex);
                    comboBoxMode.Invoke(uid, new object[] { value });
                }
                else
                {
                    SetComboBoxModeSelectedIndex(value);
                }
            }
        }
        private int GetComboBoxModeSelectedIndex()
        {
            return (comboBoxMode.SelectedIndex);
        }
        private void SetComboBoxModeSelectedIndex(int value)
        {
            comboBoxMode.SelectedIndex = value;
        }
        public bool comboBoxMode_Enabled
        {
            get { return comboBoxMode.Enabled; }
            set
            {
                if (comboBoxMode.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetComboBoxModeEnabled);
                    comboBoxMode.Invoke(ubd, new object[] { value });
                }
                else
                {
                     SetComboBoxModeEnabled(value);
                }
            }
        }
        private void SetComboBoxModeEnabled(bool value)
        {
            comboBoxMode.Enabled = value;
        }    
        public int comboBoxDemoFileOptions_SelectedIndex
        {
            
            get { return comboBoxDemoFileOptions.SelectedIndex; }
            set { comboBoxDemoFileOptions.SelectedIndex = value; }
        }
        public bool comboBoxConnectionType_Enabled
        {
            get { return comboBoxConnectionType.Enabled; }
            set
            {
                 if (comboBoxConnectionType.InvokeRequired)
                {
                    UpdateBoolDelegate ubd = new UpdateBoolDelegate(SetComboBoxConnectionTypeEnabled);
                    comboBoxConnectionType.Invoke(ubd, new object[] { value });
                }
                else
                {
                     SetComboBoxConnectionTypeEnabled(value);
                }
            }
        }
        private void SetComboBoxConnectionTypeEnabled(bool value)
        {
            comboBoxConnectionType.Enabled = value;
        }    
        #endregion 

        #region Code Organil: Panels 
        public void panelDemoFile_BringToFront()
        {
            panelDemoFile.Visible = true;
            panelDemoFile.BringToFront();
        }
        public void panelDemoFile_SendToBack()
        {
            panelDemoFile.Visible = false;
            panelDemoFile.SendToBack();
        }
        public void panelStatus_BringToFront()
        {
            panelStatus.Visible = true;
            panelStatus.BringToFront();
        }
        public void panelStatus_SendToBack()
        {
            panelStatus.Visible = false;
            panelStatus.SendToBack();
        }
        public void panelSerialSettings_BringToFront()
        {
            panelSerialSettings.Visible = true;
            panelSerialSettings.Left = panelStatus.Left;
            panelSerialSettings.Top = comboBoxConnectionType.Top + comboBoxConnectionType.Height + 5;
            panelSerialSettings.BringToFront();
        }
        public void panelSerialSettings_SendToBack()
        {
            panelSerialSettings.Visible = false;
            panelSerialSettings.Left = panelStatus.Left + panelStatus.Width + 20;
            panelSerialSettings.Top = comboBoxConnectionType.Top + comboBoxConnectionType.Height + 5;
            panelSerialSettings.SendToBack();
        }
        public void panelTCPIPSettings_BringToFront()
        {
            panelTCPIPSettings.Visible = true;
            panelTCPIPSettings.Left = panelStatus.Left;
            panelTCPIPSettings.Top = comboBoxConnectionType.Top + comboBoxConnectionType.Height + 5;
            panelTCPIPSettings.BringToFront();
        }
        public void panelTCPIPSettings_SendToBack()
        {
            panelTCPIPSettings.Visible = false;
            panelTCPIPSettings.Left = panelStatus.Left + panelStatus.Width + 20;
            panelTCPIPSettings.Top = comboBoxConnectionType.Top + comboBoxConnectionType.Height + 5;
            panelTCPIPSettings.SendToBack();
        }

        #endregion        
    
        #region Code Organil: ConnectionType ComboBox
        public int comboBoxConnectionType_SelectedIndex
        {
            get 
            {
                if (comboBoxConnectionType.InvokeRequired)
                    return (int)comboBoxConnectionType.Invoke(new Func<int>(GetComboBoxConnectionTypeSelectedIndex));
                else
                    return (GetComboBoxConnectionTypeSelectedIndex());
            }
            set
            {
                if (comboBoxConnectionType.InvokeRequired)
                {
                    UpdateIntDelegate uid = new UpdateIntDelegate(SetComboBoxConnectionTypeSelectedIndex);
                    comboBoxConnectionType.Invoke(uid, new object[] { value });
                }
                else
                {
                    SetComboBoxConnectionTypeSelectedIndex(value);
                }
            }
        }
        private int GetComboBoxConnectionTypeSelectedIndex()
        { 
            return(comboBoxConnectionType.SelectedIndex); 
        }
        private void SetComboBoxConnectionTypeSelectedIndex(int value)
        {
            try
            {
                comboBoxConnectionType.SelectedIndex = value;
            }
            catch (Exception)
            {
                comboBoxConnectionType.SelectedIndex = 0;
            }
        }
        #endregion        

        #region Code Organil: his.Control Control Buttons

        public void ShowControlButtons() 
        { 

            labelStatusLine2_Text = "Select configuration method:";

            buttonQuickConfig.Visible = true;
            buttonQuickConfig.Enabled = true;

            buttonGoToPocketMAX.Visible = true;
            buttonGoToPocketMAX.Enabled = true;

            buttonGoToPocketMAX.Update();
            buttonQuickConfig.Update();
        }
        public void DisableControlButtons()
        {
            buttonQuickConfig.Visible = true;            
            buttonQuickConfig.Enabled = false;

            buttonGoToPocketMAX.Visible = true;
            buttonGoToPocketMAX.Enabled = false;

            buttonGoToPocketMAX.Update();
            buttonQuickConfig.Update();
        }
        public void HideControlButtons()
        {
            buttonGoToPocketMAX.Visible = false;
            buttonQuickConfig.Visible = false;
            buttonGoToPocketMAX.Update();
            buttonQuickConfig.Update();
        }
        
        public void OnLoadConfigMinControls()
        {
            if (LoadConfigMinControlsEvent != null)
                LoadConfigMinControlsEvent(this, new System.EventArgs());
        }
        public void OnLoadPocketMaxControls()
        {
            if (LoadPocketMAXControlsEvent != null)
                LoadPocketMAXControlsEvent(this, new System.EventArgs());
        }        
        
        #endregion //FormControlButtons

        #region Code Organil: Properties
        public FormDialogResult FormDialogResult { get; set; }
        public CommonCode.SerialConnection SerialConnection { get; set; }
        
        object IConnectionControl.Invoke(Delegate d, object[] e)
        {
            return base.Invoke(d, e);
        }
        IAsyncResult IConnectionControl.BeginInvoke(Delegate d, object[] e)
        {
            return base.BeginInvoke(d, e);
        }
        System.Windows.Forms.DialogResult IConnectionControl.DialogResult
        {
            get { return base.DialogResult; }
            set { base.DialogResult = value; }
        }
        #endregion        

        #region Code Organil: Cross-thread delegates
        private delegate void UpdateIntDelegate(int value);

        private delegate void UpdateBoolDelegate(bool value);

        private delegate void UpdateTextDelegate(string value);
        #endregion
    }
}
